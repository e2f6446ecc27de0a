/*
 * Writes the contract execution terms of a purchase plan as one element, with the element name
 * supplied by the caller. Relative terms take priority: when they are set, both absolute flags are
 * ignored. When neither the relative flag nor either absolute flag is set, the outer element is
 * still written, but with no children.
 */
namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
	using FZ44.Export.XmlGenerators;
	using Costs.Domain.Закупки;

	/// <summary>
	/// Элемент RelativeAndNotRelativeTermsType
	/// {273daf93-beb3-4711-bf21-a8d735d1f329}
	/// сущность PlanDeclaration/ProcurementInfo
	/// </summary>
	static class RelativeAndNotRelativeTerms2022TypeGenerator
	{
		public static void RelativeAndNotRelativeTermsType(this XmlConstructor constructor, string elementLocalName, ПланированиеЗакупки планированиеЗакупки)
		{
			using (constructor.AutoTag(elementLocalName))
			{
				if (планированиеЗакупки.ОтносительныеСрокиВДняхСДатыЗаключения)
				{
					using (constructor.AutoTag("relativeTermsInfo", "http://zakupki.gov.ru/oos/common/1", false, "http://zakupki.gov.ru/oos/common/1"))
					{
						// start and term are day counts written as integers. Each day-type element
						// is added only when its type is set.
						constructor.DecimalAsInteger("start", планированиеЗакупки.ДнейСДатыЗаключенияКонтракта);
						if (планированиеЗакупки.ТипДнейСДатыЗаключенияКонтракта != null)
						{
							constructor.NodeValue("startDayType", GetТипДнейExportValue(планированиеЗакупки.ТипДнейСДатыЗаключенияКонтракта));
						}
						constructor.DecimalAsInteger("term", планированиеЗакупки.ДнейСДатыНачалаИсполненияКонтракта);
						if (планированиеЗакупки.ТипДнейСДатыНачалаИсполненияКонтракта != null)
						{
							constructor.NodeValue("termDayType", GetТипДнейExportValue(планированиеЗакупки.ТипДнейСДатыНачалаИсполненияКонтракта));
						}
					}
				}
				else if (планированиеЗакупки.АбсолютныеСрокиСДатыНачалаИсполненияКонтракта /*2 случая*/ || планированиеЗакупки.АбсолютныеСрокиСДатыЗаключенияКонтракта)
				{
					using (constructor.AutoTag("notRelativeTermsInfo", "http://zakupki.gov.ru/oos/common/1", false, "http://zakupki.gov.ru/oos/common/1"))
					{
						// For terms counted from the conclusion date, only the flag and endDate
						// are written. Otherwise startDate is written, plus the not-earlier flag
						// when that flag is true. endDate is written in both cases.
						if (планированиеЗакупки.АбсолютныеСрокиСДатыЗаключенияКонтракта)
						{
							constructor.Bool("isFromConclusionDate", планированиеЗакупки.АбсолютныеСрокиСДатыЗаключенияКонтракта);
						}
						else
						{
							constructor.Date("startDate", планированиеЗакупки.ДатаНачалаИсполненияКонтракта);
							if (планированиеЗакупки.НеРанееДатыЗаключенияКонтракта)
							{
								constructor.Bool("isNotEarlierConclusionDate", планированиеЗакупки.НеРанееДатыЗаключенияКонтракта);
							}
						}
						constructor.Date("endDate", планированиеЗакупки.СрокИсполненияКонтрактаИзЭтапаИсполнения);
					}
				}
			}
		}

		/// <summary>
		/// Maps Календарные to calendar and Рабочие to working. Null or any other value yields an
		/// empty string, but the calls above pass only non-null types.
		/// </summary>
		static string GetТипДнейExportValue(ТипДней? типДней) => типДней switch
		{
			ТипДней.Календарные => "calendar",
			ТипДней.Рабочие => "working",
			_ => string.Empty
		};
	}
}
