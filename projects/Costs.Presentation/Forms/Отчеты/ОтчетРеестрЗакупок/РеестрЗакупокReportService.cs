/*
 * Builds a one-sheet ОбычныйОтчет for the register. The sheet gets a global block holding the
 * period text. It then gets one "СпецификацияКонтракта" line per specification of each contract,
 * taken in order of conclusion date, and a final "ИтогоСпецификацияКонтракта" line with the sum of
 * all specification amounts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Справочники;
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;
using Mirivex.Clr.Standard;
using Mirivex.Excel;

namespace Costs.Presentation.Forms.Отчеты.ОтчетРеестрЗакупок
{
	public class РеестрЗакупокReportService
	{
		/// <summary>
		/// Relative path of the Excel template; РеестрЗакупокReportGenerator passes it to the Excel
		/// service.
		/// </summary>
		public const string TemplateFileName = "Отчеты\\реестрзакупок.xlsx";

		public ОбычныйОтчет CreateReport(IEnumerable<Контракт> контракты, DateTime сДаты, DateTime поДату)
		{
			var отчет = new ОбычныйОтчет();

            var лист1 = new ЛистОбычногоОтчета();
            var период = string.Format("период с {0} по {1}", сДаты.ToStringRuFormat(), поДату.ToStringRuFormat());
            лист1.Global = new ReflectionReportDataSource(new GlobalРеестрЗакупокDataSource { Период = период });
            отчет.Sheets.Add(лист1);
            
            // Numbering runs across all contracts, starting at 1, so it counts specification
            // lines, not contracts.
            var порядковыйНомер = 1;
            var итого = 0M;

            // Sorting a copy leaves the caller's sequence untouched; List.Sort is not stable, so
            // contracts with the same date may come out in any order.
            var ссылка = new List<Контракт>(контракты);
            ссылка.Sort(delegate (Контракт x, Контракт y)
            {

                return DateTime.Compare(x.ДатаЗаключения, y.ДатаЗаключения);
            });

            foreach (var контракт in ссылка)
			{
				foreach (var спецификация in контракт.Спецификации)
				{
					// Supplier address, ИНН and name come from the first supplier only and are
					// null when the contract has none.
					var dataSource = new ОтчетСпецификацияDataSource
                    {
						АдресПоставщика = Enumerable.FirstOrDefault(контракт.Поставщики)?.Юр_адрес,
						ДатаЗаключенияДоговора = контракт.ДатаЗаключения.TruncateTime(),
						ЕдиницаИзмерения = спецификация.ЕдиницаИзмерения == null ? null : спецификация.ЕдиницаИзмерения.ToString(),
						Количество = спецификация.Количество,
						Наименование = спецификация.ToString(),
						ИНН = Enumerable.FirstOrDefault(контракт.Поставщики)?.ИНН,
						ОкпдOrКтру = спецификация.GetОкпд2OrКтру(),
						НомерДоговора = контракт.НомерДоговора,
						Поставщик = Enumerable.FirstOrDefault(контракт.Поставщики)?.ToString(),
						Сумма = Math.Round(спецификация.Сумма, 2, MidpointRounding.AwayFromZero),
						СрокДействияДоговора = контракт.ПериодИсполненияОкончаниеДействия,
						ПорядковыйНомер = порядковыйНомер,
					};
                    порядковыйНомер++;
                    // The total adds unrounded amounts and is rounded once below, so it can differ
                    // from the sum of shown rows: two rows of 0.005 show 0.01 each, yet the total
                    // shows 0.01.
                    итого += спецификация.Сумма;
					
                    лист1.AddLine(new ReflectionReportDataSource(dataSource), "СпецификацияКонтракта");
				}
			}
            лист1.AddLine(new ReflectionReportDataSource(new ИтогоПредметДоговораDataSource { Сумма = Math.Round(итого, 2, MidpointRounding.AwayFromZero) }), "ИтогоСпецификацияКонтракта");

            return отчет;
		}
	}
}
