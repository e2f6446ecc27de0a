/*
 * Builds the single-sheet justification report for a medical-device price calculation. The
 * constructor copies the rows, picks a suggested file name and fills the global fields, including
 * the total summed over rows and rounded to two places. BuildReport adds one line per row in
 * ПорядковыйНомер order and picks a template depending on whether any of the row's prices carries
 * a registry number or commercial offer. The column inserter then receives the sheet and the same
 * sorted rows. ОбоснованиеНМЦКМедИзделияReportSettings turns each price into the source label
 * shown next to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Mirivex.Clr;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Mirivex.Clr.Standard;
using Mirivex.Excel;
using static Costs.Domain.РасчетНМЦК.МедИзделия.НМЦКМедИзделияСпособРасчетаЦены;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия.Reporting
{
    public class ОбоснованиеНМЦКМедИзделияReportBuilder
    {
        /// <summary>
        /// Called after every line is on the sheet, with the rows in the order they were added.
        /// </summary>
        private readonly НМЦКМедИзделияReportColumnsInserter _columnInsereter;

        private ОбоснованиеНМЦКМедИзделияGlobalDataSource GlobalDataSource { get; }

        private СтрокаРасчетаНМЦКМедИзделия[] Rows { get; }
        private НМЦКМедИзделияСпособРасчетаЦены СпособРасчетаЦены { get; }

        /// <summary>
        /// Used only as the report's suggested file name, never as the displayed purchase name.
        /// </summary>
        private string названиеЗакупкиДляОтчета;
        /// <summary>
        /// The minimum-price method, the one the recommendations line of the report refers to.
        /// </summary>
        private readonly НМЦКМедИзделияСпособРасчетаЦены methodOfMinPrice = НМЦКМедИзделияСпособРасчетаЦены.Минимум;

        /// <summary>
        /// The file name falls back in order: the given purchase name, then НаименованиеТРУ of the
        /// row with the lowest ПорядковыйНомер, then "Расчет НМЦК".
        /// </summary>
        public ОбоснованиеНМЦКМедИзделияReportBuilder(DateTime дата, string названиеЗакупки, string характеристикиОбъектовЗакупки,
            ICollection<СтрокаРасчетаНМЦКМедИзделия> rows, НМЦКМедИзделияСпособРасчетаЦены способРасчетаЦены,
            НМЦКМедИзделияReportColumnsInserter columnInsereter)
        {
            _columnInsereter = columnInsereter;
            // Snapshot of the collection's membership. Later additions to or removals from the
            // passed collection do not reach the report.
            Rows = rows.ToArray();
            СпособРасчетаЦены = способРасчетаЦены;

            if (!string.IsNullOrEmpty(названиеЗакупки))
            {
                названиеЗакупкиДляОтчета = названиеЗакупки;
            }
            else if (rows.Any())
            {
                названиеЗакупкиДляОтчета = rows.OrderBy(x => x.ПорядковыйНомер).First().НаименованиеТРУ;
            }

            if (string.IsNullOrEmpty(названиеЗакупкиДляОтчета))
            {
                названиеЗакупкиДляОтчета = "Расчет НМЦК";
            }

            // Invalid file-name characters are replaced, then TrimLength(60) is applied.
            названиеЗакупкиДляОтчета = DirectoryAndFileUtilities.ReplaceInvalidFileNameSymbols(названиеЗакупкиДляОтчета).TrimLength(60);

            // НазваниеЗакупки takes the raw argument, so an empty name stays empty in the report
            // even though the file name fell back. Rows whose GetНМЦК is null count as 0. A
            // midpoint such as 10.125 rounds away from zero to 10.13. The recommendations sentence
            // appears only for the minimum-price method.
            GlobalDataSource = new ОбоснованиеНМЦКМедИзделияGlobalDataSource
            {
                Дата = дата.ToStringRuFormat(),
                НазваниеЗакупки = названиеЗакупки,
                ХарактеристикиОбъектовЗакупки = характеристикиОбъектовЗакупки,
                НМЦКЗакупки = Math.Round(rows.Sum(x => x.GetНМЦК(СпособРасчетаЦены) ?? 0), 2, MidpointRounding.AwayFromZero),
                РасчетВыполненВСоответствииСРекомендациями = СпособРасчетаЦены == methodOfMinPrice ? "Расчет выполнен в соответствии с Методическими рекомендациями, утвержденными приказом МЭР РФ от 02.10.2013 №567" : "",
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

            // Lines are added in ПорядковыйНомер order, and the inserter receives the same array.
            var rows = Maybe.WithEnumerable(Rows).OrderBy(x => x.ПорядковыйНомер).ToArray();
            foreach (var row in rows)
            {
                sheet.AddLine(new ReflectionReportDataSource(CreateRow(row)), GetTemplateName(row));
            }

            // Must run after all lines exist so the inserter sees the complete sheet.
            _columnInsereter.InsertColumns(sheet, rows);

            sheet.Global = new ReflectionReportDataSource(GlobalDataSource);

            return report;
        }

        /// <summary>
        /// The first three prices go to fixed fields, and any further prices go to the sequences.
        /// With 5 prices, indices 0–2 fill Цена1..3 and Реестровый1..3, and indices 3–4 go to
        /// ЦеныОстальные and РеестровыеОстальные. With fewer than three prices, ElementAtOrDefault
        /// yields null, leaving the price null and the label "".
        /// </summary>
        private object CreateRow(СтрокаРасчетаНМЦКМедИзделия row)
        {
            var приложенныеЦены = row.РеестровыеЦены;
            var s11 = ОбоснованиеНМЦКМедИзделияReportSettings.GetRegistryNumberOrKpNameInReport(приложенныеЦены.ElementAtOrDefault(0));
            var цена1 = приложенныеЦены.ElementAtOrDefault(0)?.Цена;
            var s12 = ОбоснованиеНМЦКМедИзделияReportSettings.GetRegistryNumberOrKpNameInReport(приложенныеЦены.ElementAtOrDefault(1));
            var цена2 = приложенныеЦены.ElementAtOrDefault(1)?.Цена;
            var s13 = ОбоснованиеНМЦКМедИзделияReportSettings.GetRegistryNumberOrKpNameInReport(приложенныеЦены.ElementAtOrDefault(2));
            var цена3 = приложенныеЦены.ElementAtOrDefault(2)?.Цена;
            var ценыОстальные = приложенныеЦены.Skip(3).Select(x => x?.Цена);
            var s1Остальные = приложенныеЦены.Skip(3).Select(x => ОбоснованиеНМЦКМедИзделияReportSettings.GetRegistryNumberOrKpNameInReport(x));

            // СреднееАрефм is filled from КоэффициентВариации. Missing values become 0.
            var среднееАрефм = row.КоэффициентВариации.GetValueOrDefault();
            var среднийКвадрОткл = row.СреднееКвадратичноеОтклонение.GetValueOrDefault();
            var цена = row.GetAggregatedPriceБезНдсОкругленная(СпособРасчетаЦены).GetValueOrDefault();
            var ценаСНдс = row.ЦенаВРасчетСНдс(СпособРасчетаЦены);
            var okpd2 = row.Код;
            var calcPrice = row.GetНМЦК(СпособРасчетаЦены) ?? 0;
            // A null VAT rate is shown as "0.00".
            return new
            {
                ПорядковыйНомер = row.ПорядковыйНомер,
                НаименованиеТРУ = row.НаименованиеТРУ,
                ЕдиницаИзмерения = row.ЕдиницаИзмерения?.Наименование,
                Количество = row.Количество,
                Ндс = РасчетНДСHelper.СтавкаНДСЧислом(row.Ндс).GetValueOrDefault().ToString("0.00"),
                Цена1 = цена1,
                Цена2 = цена2,
                Цена3 = цена3,
                ЦеныОстальные = ценыОстальные,
                Реестровый1 = s11,
                Реестровый2 = s12,
                Реестровый3 = s13,
                РеестровыеОстальные = s1Остальные,
                СреднееАрефм = среднееАрефм,
                СреднийКвадрОткл = среднийКвадрОткл,
                Цена = цена,
                ЦенаСНдс = ценаСНдс,
                Okpd2 = okpd2,
                РасчетннаяСтоимость = calcPrice
            };
        }

        private string GetTemplateName(СтрокаРасчетаНМЦКМедИзделия row)
        {
            // Rows where no price has a registry number or commercial offer use the template
            // without numbers.
            if (!HasРеестровыеНомераИлиРеквизитыКП(row))
            {
                return "ПозицияНМЦКБезНомеров";
            }

            return "ПозицияНМЦК";
        }

        private bool HasРеестровыеНомераИлиРеквизитыКП(СтрокаРасчетаНМЦКМедИзделия row)
        {
            // Null price entries are skipped. One non-empty registry number or commercial offer is
            // enough to return true.
            var ценыРеестровые = row.РеестровыеЦены
                .Where(x => x != null);

            return ценыРеестровые.Any(x => !string.IsNullOrEmpty(x.РеестровыйНомер) || !string.IsNullOrEmpty(x.КоммерческоеПредложение));
        }
    }

    public class ОбоснованиеНМЦКМедИзделияReportSettings
    {
        public const int topHeaderRowIndex = 9;
        public const int thirdCostColumnIndex = 10;
        public const int characteristicRowIndex = 5;
        public const int costNameRowIndex = 7;
        public const int nmckCost = 13;
        public const int nmckCostWithText = 14;

        /// <summary>
        /// Null price gives "". A price from ЕИС gives the contract prefix, a line break and its
        /// registry number, or "" when it has no number. Any other source returns
        /// КоммерческоеПредложение unchanged, which may itself be null or empty.
        /// </summary>
        public static string GetRegistryNumberOrKpNameInReport(РеестроваяЦенаМедИзделия price)
        {
            if (price == null)
            {
                return "";
            }

            if (price.Источник == ИсточникЦены.ИзЕИС)
            {
                string registryNumberOrKpName = price.РеестровыйНомер;
                if (registryNumberOrKpName.IsNullOrEmpty())
                {
                    return string.Empty;
                }
                return "Контракт в ЕИС \r\n" + registryNumberOrKpName;
            }
            return price.КоммерческоеПредложение;
        }
    }
}
