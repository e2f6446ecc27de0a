/*
 * Writes the notification's preference elements. On first use it loads the planning's preferences
 * through the enum mapper, drops any the code map classes as restrictions, and caches the list.
 * Generate then writes one preference element per cached entry whose mapping is current.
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
	internal class NotificationPreferencesGenerator
	{
		private readonly XmlConstructor _constructor;
		private readonly ОтправкаЗакупкиInfo _отправкаЗакупки;

		private List<PreferenceInfo> _преференции;
		private bool _initialized;
		/// <summary>
		/// Reading this property runs the lazy load, and Generate depends on it to fill the list
		/// before looping.
		/// </summary>
		public bool PreferencesExist
		{
			get
			{
				Init();
				return _преференции.Any();
			}
		}

		private void Init()
		{
			// Loading happens once, and later calls reuse the cached list even if the procurement
			// data has changed since.
			if(_initialized) { return; }

			ПреференцииИТребования преференции = _отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.ПреференцииИТребования;
			_преференции = ПреференцииИТребованияEnumMapper
				.GetPreferences(преференции)
				.Where(x=>!ПреференцииКодООСMap.IsRestriction(x.Преференция))
				.ToList();
			_initialized = true;
		}

		public NotificationPreferencesGenerator(XmlConstructor constructor, ОтправкаЗакупкиInfo отправкаЗакупки)
		{
			_constructor = constructor ?? throw new ArgumentNullException(nameof(constructor));
			_отправкаЗакупки = отправкаЗакупки ?? throw new ArgumentNullException(nameof(отправкаЗакупки));
		}

		public void Generate(string elementName)
		{
			if(!PreferencesExist) { return; }

			foreach(var item in _преференции)
			{
				IMappingInfo mappingInfo = ПреференцииКодООСMap.GetMappingInfo(item.Преференция);
				// Entries whose mapping is marked НеАктуален are skipped, so PreferencesExist can
				// be true while nothing is written.
				if(mappingInfo.НеАктуален) { continue; }
				PreferenseTypeGenerator.CmnPreferenseType(_constructor, elementName,item.Value, mappingInfo.ActualShortName);
			}
		}
	}
}
