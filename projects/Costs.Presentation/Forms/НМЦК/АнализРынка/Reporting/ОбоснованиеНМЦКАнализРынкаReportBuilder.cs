/*
 * Turns calculation rows into a one-sheet report. The constructor derives a file name and the
 * global header values. BuildReport adds one template line per row in ПорядковыйНомер order and
 * then has the column inserter add columns for prices past the third. It attaches the global data
 * last. Each row is flattened into an anonymous object whose property names are what the template
 * lines bind to. The template is picked by whether the row has any registry number or commercial
 * offer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Presentation.Forms.НМЦК;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Excel;
using Mirivex.Helpers;
using Costs.Domain.РасчетНМЦК.АнализРынка;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка.Reporting
{
    public class ОбоснованиеНМЦКАнализРынкаReportBuilder
    {
		/// <summary>
		/// Supplied by the caller with the sheet layout indexes already set.
		/// </summary>
		private readonly НМЦКАнализРынкаReportColumnsInserter _columnInsereter;

        private ОбоснованиеНМЦКАнализРынкаGlobalDataSource GlobalDataSource { get; }

        private СтрокаРасчетаНМЦКАнализРынка[] Rows { get; }

        private НМЦКАнализРынкаСпособРасчетаЦены СпособРасчетаЦены { get; }

        private string названиеЗакупкиДляОтчета { get; }

        public ОбоснованиеНМЦКАнализРынкаReportBuilder(DateTime дата, string названиеЗакупки, string характеристикиОбъектовЗакупки,
            ICollection<СтрокаРасчетаНМЦКАнализРынка> rows, НМЦКАнализРынкаСпособРасчетаЦены способРасчетаЦены, НМЦКАнализРынкаReportColumnsInserter columnInsereter)
        {
            _columnInsereter = columnInsereter;
            Rows = rows.ToArray();
            СпособРасчетаЦены = способРасчетаЦены;
            // File name falls back from the given name to the first row's НаименованиеТРУ and then
            // to "Расчет НМЦК".
            if (!string.IsNullOrEmpty(названиеЗакупки))
                названиеЗакупкиДляОтчета = названиеЗакупки;
            else if (rows.Any())
                названиеЗакупкиДляОтчета = rows.OrderBy(x => x.ПорядковыйНомер).First().НаименованиеТРУ;
            // Covers both an empty row set and a blank НаименованиеТРУ.
            if (string.IsNullOrEmpty(названиеЗакупкиДляОтчета))
                названиеЗакупкиДляОтчета = "Расчет НМЦК";
            // Invalid file-name symbols are replaced and the result is passed to TrimLength with
            // 60.
            названиеЗакупкиДляОтчета = DirectoryAndFileUtilities.ReplaceInvalidFileNameSymbols(названиеЗакупкиДляОтчета).TrimLength(60);

            GlobalDataSource = new ОбоснованиеНМЦКАнализРынкаGlobalDataSource
            {
                Дата = дата.ToStringRuFormat(),
                НазваниеЗакупки = названиеЗакупки,
                ХарактеристикиОбъектовЗакупки = характеристикиОбъектовЗакупки,
                СредняяЦенаЗаголовок = способРасчетаЦены == НМЦКАнализРынкаСпособРасчетаЦены.Среднее ? "Средняя цена (руб.)" : "Минимальная цена (руб.)",
                НМЦКЗакупки = Math.Round(rows.Sum(x => x.GetНМЦК(СпособРасчетаЦены).GetValueOrDefault()), 2, MidpointRounding.AwayFromZero),
                РасчетВыполненВСоответствииСРекомендациями = СпособРасчетаЦены == НМЦКАнализРынкаСпособРасчетаЦены.Среднее
                    ? "Расчет выполнен в соответствии с Методическими рекомендациями, утвержденными приказом МЭР РФ от 02.10.2013 №567"
                    : ""
            };

        }

        public ОбычныйОтчет BuildReport()
        {
            var report = new ОбычныйОтчет
            {
                SugestedFileName = названиеЗакупкиДляОтчета
            };
            var sheet = new ЛистОбычногоОтчета();
            report.Sheets.Add(sheet);
            // The same sorted array feeds both the lines and the inserter, so inserted cell j
            // lines up with line j.
            var rows = Maybe.WithEnumerable(Rows).OrderBy(x => x.ПорядковыйНомер).ToArray();
            foreach (var rule in rows)
            {
                sheet.AddLine(new ReflectionReportDataSource(CreateRow(rule)), GetTemplateName(rule));
            }

            // Must follow the lines, since the inserter places cells by row position in this
            // array.
            _columnInsereter.InsertColumns(sheet, rows);

            sheet.Global = new ReflectionReportDataSource(GlobalDataSource);
            return report;
        }

        /// <summary>
        /// ElementAtOrDefault lets rows with fewer than three prices yield a null price and an
        /// empty detail. Nullable statistics and totals default to 0.
        /// </summary>
        private object CreateRow(СтрокаРасчетаНМЦКАнализРынка row)
        {
            var column = row.ПорядковыйНомер;
            var columnCipher = row.НаименованиеТРУ;
            var columnEd = row.ЕдиницаИзмерения?.Наименование;
            var columnKol = row.Количество;
            var columnCost1 = row.РеестровыеЦены.ElementAtOrDefault(0)?.Цена;
            var columnCost2 = row.РеестровыеЦены.ElementAtOrDefault(1)?.Цена;
            var columnCost3 = row.РеестровыеЦены.ElementAtOrDefault(2)?.Цена;
            // These are the same extras the inserter writes; both sequences are deferred LINQ
            // queries over РеестровыеЦены.
            var columnDopCost = row.РеестровыеЦены.Skip(3).Select(x => x?.Цена);
            var columnCostDetail1 = ОбоснованиеНМЦКАнализРынкаReportSettings.GetRegistryNumberOrKpNameInReport(row.РеестровыеЦены.ElementAtOrDefault(0));
            var columnCostDetail2 = ОбоснованиеНМЦКАнализРынкаReportSettings.GetRegistryNumberOrKpNameInReport(row.РеестровыеЦены.ElementAtOrDefault(1));
            var columnCostDetail3 = ОбоснованиеНМЦКАнализРынкаReportSettings.GetRegistryNumberOrKpNameInReport(row.РеестровыеЦены.ElementAtOrDefault(2));
            var columnDopCostDeatil = row.РеестровыеЦены.Skip(3).Select(x => ОбоснованиеНМЦКАнализРынкаReportSettings.GetRegistryNumberOrKpNameInReport(x));
            var columnCoeficientVar = row.КоэффициентВариации.GetValueOrDefault();
            var columnDeviationRule = row.СреднееКвадратичноеОтклонение.GetValueOrDefault();
            var columnAggregatedCost = row.GetAggregatedPrice(СпособРасчетаЦены).GetValueOrDefault();
            var columnCode = row.Код;
            var columnNMCK = row.GetНМЦК(СпособРасчетаЦены).GetValueOrDefault();

            return new
            {
                Column = column,
                ColumnCipher = columnCipher,
                ColumnEd = columnEd,
                ColumnKol = columnKol,

                ColumnCost1 = columnCost1,
                ColumnCost2 = columnCost2,
                ColumnCost3 = columnCost3,
                ColumnDopCost = columnDopCost,

                ColumnCostDetail1 = columnCostDetail1,
                ColumnCostDetail2 = columnCostDetail2,
                ColumnCostDetail3 = columnCostDetail3,
                ColumnDopCostDeatil = columnDopCostDeatil,

                ColumnCoeficientVar = columnCoeficientVar,
                ColumnDeviationRule = columnDeviationRule,
                ColumnAggregatedCost = columnAggregatedCost,
                ColumnCode = columnCode,
                ColumnNMCK = columnNMCK,
            };
        }
        /// <summary>
        /// Uses the same test as the inserter's detail-line check, so template choice and row
        /// offsets follow one condition.
        /// </summary>
        private string GetTemplateName(СтрокаРасчетаНМЦКАнализРынка row)
        {
            if (!HasРеестровыеНомераИлиРеквизитыКП(row))
                return "ПозицияНМЦКБезНомеров";
            else return "ПозицияНМЦК";
        }
        private bool HasРеестровыеНомераИлиРеквизитыКП(СтрокаРасчетаНМЦКАнализРынка row)
        {
            return row.РеестровыеЦены.Where(x => x != null).Any(x => !string.IsNullOrEmpty(x.РеестровыйНомер) || !string.IsNullOrEmpty(x.КоммерческоеПредложение));
        }
    }
}
