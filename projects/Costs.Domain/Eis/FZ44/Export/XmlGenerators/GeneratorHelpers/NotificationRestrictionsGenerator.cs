/*
 * Writes the notification's restriction elements. On first use it takes every restriction the
 * mapper returns, with no restriction-code filter, and a snapshot of the planning's НПА list. Both
 * are cached, and each current restriction is written by RestrictionTypeGenerator together with
 * that shared НПА list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.НпаПоСтатье14;
using Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;

namespace Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers
{
	internal class NotificationRestrictionsGenerator
	{
		private readonly XmlConstructor _constructor;
		private readonly ОтправкаЗакупкиInfo _отправкаЗакупки;
		private List<RestrictionsInfo> _ограничения;
		private List<НпаПоСтатье14ДляИзвещения> _usedНпа;
		private bool _initialized;
		public bool RestrictionsExist
		{
			get
			{
				Init();
				return _ограничения.Any();
			}
		}

		private void Init()
		{
			// Both lists are filled together and only on the first call.
			if(_initialized) { return; }

			var преференции = _отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.ПреференцииИТребования;
			// The НПА collection is copied into a list here, so every restriction element is built
			// from the same snapshot.
			_usedНпа = _отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.НпаПоСтатье14.ToList() ?? new List<НпаПоСтатье14ДляИзвещения>();
			_ограничения = ПреференцииИТребованияEnumMapper
				.GetRestrictions(преференции)
				.ToList();

			_initialized = true;
		}

		public NotificationRestrictionsGenerator(XmlConstructor constructor, ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			_constructor = constructor ?? throw new ArgumentNullException(nameof(constructor));
			_отправкаЗакупки = отправкаЗакупки ?? throw new ArgumentNullException(nameof(отправкаЗакупки));
		}

		public void Generate(string elementName)
		{
			if(!RestrictionsExist) { return; }

			foreach(var item in _ограничения)
			{
				IMappingInfo mappingInfo = ПреференцииКодООСMap.GetMappingInfo(item.Ограничение);
				// Restrictions whose mapping is marked НеАктуален are skipped, even though
				// RestrictionsExist already counted them.
				if(mappingInfo.НеАктуален) { continue; }

				RestrictionTypeGenerator.CmnRestrictionType(_constructor, elementName, item, mappingInfo.ActualShortName, _usedНпа);
			}
		}
	}
}
