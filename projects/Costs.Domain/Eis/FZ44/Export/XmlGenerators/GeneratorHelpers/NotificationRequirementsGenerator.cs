/*
 * Writes the notification's requirement elements from the planning's requirements. Entries the
 * code map classes as restrictions are left out. The list is loaded lazily on first use and then
 * cached. Each current entry is handed to Requirement2020WithAddReqs with its short name, a lambda
 * that resolves names for additional requirements, and the stored generateReqValue flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.НпаПоСтатье14;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;

namespace Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers
{
	internal class NotificationRequirementsGenerator
	{
		private readonly XmlConstructor _constructor;
		private readonly ОтправкаЗакупкиInfo _отправкаЗакупки;
		private readonly bool generateReqValue;
		private List<RequirementInfo> _требования;
		private bool _initialized;
		public bool RequirementsExist
		{
			get
			{
				Init();
				return _требования.Any();
			}
		}

		private void Init()
		{
			// The list is built only once and is not refreshed afterwards.
			if(_initialized) { return; }

			ПреференцииИТребования преференции = _отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.ПреференцииИТребования;
			IEnumerable<RequirementInfo> преф = ПреференцииИТребованияEnumMapper.GetRequirements(преференции);
			_требования = преф
				.Where(x=>!ПреференцииКодООСMap.IsRestriction(x.Требование))
				.ToList();

			_initialized = true;
		}

		public NotificationRequirementsGenerator(XmlConstructor constructor, ОтправкаЗакупкиInfo отправкаЗакупки, bool generateReqValue)
		{
			_constructor = constructor ?? throw new ArgumentNullException(nameof(constructor));
			_отправкаЗакупки = отправкаЗакупки ?? throw new ArgumentNullException(nameof(отправкаЗакупки));
			// This flag is not used here; it is only passed through to Requirement2020WithAddReqs.
			this.generateReqValue = generateReqValue;
		}

		public void Generate(string elementName)
		{
			if(!RequirementsExist) { return; }

			foreach(var item in _требования)
			{
				IMappingInfo mappingInfo = ПреференцииКодООСMap.GetMappingInfo(item.Требование);
				if(mappingInfo.НеАктуален) { continue; }
				// Inside the lambda, ?. gives null when no mapping is returned for an additional
				// requirement.
				NotificationXmlGeneratorHelper.Requirement2020WithAddReqs(_constructor, elementName, item, mappingInfo.ActualShortName, 
					(Требования требование) =>ПреференцииКодООСMap.GetMappingInfo(требование)?.ActualShortName, generateReqValue);
			}
		}
	}
}
