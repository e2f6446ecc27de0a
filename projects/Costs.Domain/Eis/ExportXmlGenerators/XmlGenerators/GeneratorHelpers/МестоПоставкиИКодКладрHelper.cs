using System;
using Costs.Domain.Закупки;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Mirivex.Clr;
using Mirivex.Clr.Collections;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.GeneratorHelpers
{
	internal static class МестоПоставкиИКодКладрHelper
	{
		/// <summary>
		/// Запись информации в тег byGALLAVOInfoType
		/// </summary>
		public static void WriteByGALLAVOInfoType(this XmlConstructor constructor, string element, МестоПоставкиИКодКладр местоПоставкиИКодКладр)
		{
			// Тип данных "Информация о месте и код из классификатора кладр"
			using (constructor.AutoTag(element, ns: "http://zakupki.gov.ru/oos/common/1"))
			{
				// countryInfo is always written, even when the place has a GALLAVO id.
				using (constructor.AutoTag("countryInfo", ns: "http://zakupki.gov.ru/oos/base/1"))
				{
					// код страны
					constructor.NodeValue("countryCode", местоПоставкиИКодКладр.КодСтраны);
				}
				// Если страна РФ:
				if (!местоПоставкиИКодКладр.GALLAVOGuid.IsNullOrEmpty()
					&& местоПоставкиИКодКладр.КодСтраныНеРФ.IsNullOrEmpty())
				{
					using (constructor.AutoTag("GALLAVOInfo"))
					{
						//код ГАР
						constructor.NodeValue("GALLAVOGuid", местоПоставкиИКодКладр.GALLAVOGuid);
					}
				}
				//само описание поставки
				constructor.NotEmpty.NodeValue("deliveryPlace", местоПоставкиИКодКладр.МестоПоставки);
			}

		}

		public static void WriteМестаПоставки(this XmlConstructor constructor, Закупка закупка)
		{
			// Like the line below, this is null-safe, so a missing planning block yields no items
			// and no delivery places are written.
			var items = закупка?.ExplicitSpecifiedПланированиеЗакупки?.МестаПоставкиИКодыКладр;
			// A missing planning block or publication date counts as DateTime.MaxValue, so such
			// purchases get the GALLAVO-based layout introduced from 1 January 2025.
			var is2025Format = (закупка?.ExplicitSpecifiedПланированиеЗакупки?.ДатаПубликации ?? DateTime.MaxValue) >= new DateTime(2025, 1, 1);
			if (!items.IsNullOrEmpty())
			{
				using (constructor.AutoTag("deliveryPlacesInfo"))
				{
					if (is2025Format)
					{
						foreach (var item in items)
						{
							constructor.WriteByGALLAVOInfoType("byGALLAVOInfo", item);
						}
					}
					else
					{
						foreach (var item in items)
						{
							using (constructor.AutoTag("deliveryPlaceInfo"))
							{
								constructor.WriteKladrOrCountry("kladr", "country", item);
								//само описание поставки
								constructor.NodeValue("deliveryPlace", item.МестоПоставки);
							}
						}
					}
				}
			}
		}

		public static void WriteKladrOrCountry(this XmlConstructor constructor, string kladrTag, string countryTag,
			МестоПоставкиИКодКладр местоПоставкиИКодКладр)
		{
			// A foreign country code wins over a KLADR code; when both are empty neither tag is
			// written.
			if (!местоПоставкиИКодКладр.КодСтраныНеРФ.IsNullOrEmpty())
			{
				using (constructor.AutoTag(countryTag, ns: "http://zakupki.gov.ru/oos/base/1"))
				{
					// код
					constructor.NodeValue("countryCode", местоПоставкиИКодКладр.КодСтраныНеРФ);
				}
			}
			else if (!местоПоставкиИКодКладр.КодКладр.IsNullOrEmpty())
			{
				using (constructor.AutoTag(kladrTag))
				{
					// код
					constructor.NodeValue("kladrCode", местоПоставкиИКодКладр.КодКладр);
				}
			}
		}
	}
}
