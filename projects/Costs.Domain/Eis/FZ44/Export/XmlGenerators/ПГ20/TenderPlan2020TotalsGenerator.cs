/*
 * Writes the outcomeIndicators section of the 2020 tender plan, all in the TPtypes namespace. It
 * emits one KBKTotalsInfo element per KBK, with amounts for the current year, the two planning
 * years and later years. Totals given in the parameters are written as they are. Only when that
 * collection is null are the totals computed by aggregating the exported positions and special
 * purchases.
 */
using System;
using System.Linq;
using System.Xml;
using Costs.Domain;
using Costs.Domain.ПГ20;
using JetBrains.Annotations;
using Mirivex.Clr;

namespace Costs.Eis.FZ44.Export.XmlGenerators.ПГ20
{
	/// <summary>
	/// Генератор итоговых показателей плана-графика на 2020 год в разрезе КБК
	/// </summary>
	public class TenderPlan2020TotalsGenerator : XmlGeneratorBase
	{
		private string ns = "http://zakupki.gov.ru/oos/TPtypes/1";

		public TenderPlan2020TotalsGenerator([NotNull] XmlConstructor outputConstructor)
			:
				base(outputConstructor, new КодСпособаЗакупкиВЕисResolver())
		{
		}

		public XmlDocument Export(ПараметрыВыгрузкиПланаГрафика2020 параметры)
		{
			OpenTag("outcomeIndicators", ns);
			OpenTag("KBKsTotalsInfo", ns);
			// A non-null but empty collection still takes this branch. It yields an empty
			// KBKsTotalsInfo with no fallback to computed totals.
			if (параметры.ИтоговыеПоказатели != null)
			{
				foreach (var показатель in параметры.ИтоговыеПоказатели)
				{
					OpenTag("KBKTotalsInfo", ns);
					NodeValue("KBK", показатель.Кбк.Код, ns);
					OpenTag("KBKTotalsYearsInfo", ns);
					Decimal("currentYear", показатель.НаФинансовыйГод, ns);
					Decimal("firstYear", показатель.НаПервыйПлановыйГод, ns);
					Decimal("secondYear", показатель.НаВторойПлановыйГод, ns);
					Decimal("subsecYears", показатель.НаПоследующиеГоды, ns);
					CloseTag();
					CloseTag();
				}
			}
			else
			{
				// Totals of regular positions and of special purchases are concatenated, then
				// aggregated together. The exported set (the whole plan or only the changed items)
				// therefore decides the sums.
				var агрегаты = АгрегатПланаГрафикаЗакупокCalculator.Агрегировать(АгрегатПланаГрафикаЗакупокCalculator
					.GetВсегоПоКБК_ВыбранныеПозиции(
						параметры.ПланГрафик,
						параметры.РеальноВыгружаемыеПозиции)
					.Concat(
						АгрегатПланаГрафикаЗакупокCalculator.GetВсегоПоКБК_ВыбранныеИтоговыеПозиции(
							параметры.ПланГрафик,
							параметры.РеальноВыгружаемыеОсобыеПозиции)));
				foreach (var агрегат in агрегаты)
				{
					OpenTag("KBKTotalsInfo", ns);
					NodeValue("KBK", агрегат.КБК.Код, ns);
					OpenTag("KBKTotalsYearsInfo", ns);
					Decimal("currentYear", агрегат.ФинГод, ns);
					Decimal("firstYear", агрегат.ПервыйГод, ns);
					Decimal("secondYear", агрегат.ВторойГод, ns);
					Decimal("subsecYears", агрегат.ПоследующиеГода, ns);
					CloseTag();
					CloseTag();
				}
			}
			CloseTag();
			CloseTag();

			// Returns the builder's whole document, not just this section, since the builder may
			// be shared with other generators.
			return constructor.Document;
		}
	}
}
