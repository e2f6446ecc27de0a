/*
 * Builds a single-sheet report for a 223 purchase plan. The sheet gets global header values from
 * the plan and its customer, then one line per specification of each position, with positions
 * taken in ПорядковыйНомер order. Each position gets a running number, and its position-level
 * fields are repeated on every specification row. When a position has two or more specifications,
 * a set of columns is merged vertically over its rows. A row offset field, reset by BuildReport
 * and advanced by the lazy row iterator, decides where each merge range starts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Costs.Domain;
using Costs.Domain.ПЗ223;
using Mirivex.Excel;

namespace Costs.Presentation.Отчеты.PurchasePlan223
{
    using System.Diagnostics.CodeAnalysis;
    using JetBrains.Annotations;
    using Mirivex.Clr;
    using ПланЗакупок223 = Costs.Domain.ПЗ223.ПланЗакупок223;

    public class PurchasePlan223ReportBuilder
    {
        private readonly ПланЗакупок223 plan;
        private readonly CultureInfo _ruCultureInfo;
        private const string _emptyFiller = "X";
        private const string _costRowType = "Закупка";
        private const string _totalRowType = "Итого";

        public PurchasePlan223ReportBuilder(ПланЗакупок223 plan)
        {
            this.plan = plan;
            // GetCultureInfo returns a read-only culture, so it is cloned before
            // NumberDecimalDigits is changed; setting the property on the shared instance would
            // throw InvalidOperationException.
            this._ruCultureInfo = CultureInfo.GetCultureInfo("ru-RU").Clone() as CultureInfo;
            _ruCultureInfo.NumberFormat.NumberDecimalDigits = 5;
        }

        public ОбычныйОтчет BuildReport()
        {
            var result = new ОбычныйОтчет();
            var sheet = new ЛистОбычногоОтчета
            {
                Global = new Mirivex.Excel.ReflectionReportDataSource(CreateGlobalParameters()),
            };

            // Both counters restart on every call, so the builder can produce the report again.
            // lastIndex numbers positions 1, 2, 3 and so on, and currentRowIndex is the row offset
            // used for merge ranges.
            var lastIndex = 0;
            currentRowIndex = 1;
            AddPurchasePlan223Items(sheet, ref lastIndex);

            result.Sheets.Add(sheet);
            return result;
        }

        private void AddPurchasePlan223Items(ЛистОбычногоОтчета sheet, ref int lastIndex)
        {
            // The index is incremented before each position is processed, so a position whose
            // Спецификации is null yields no rows yet still uses up a number.
            var orderedPurchases = plan.Позиции.WithEnumerable().OrderBy(item => item.ПорядковыйНомер);
            foreach (var costPurchase in orderedPurchases)
            {
                // The iterator is lazy, so nothing in it runs until AddLines enumerates the
                // sequence. The merge ranges and the currentRowIndex advance happen only after the
                // last row has been taken, so they stay in step with the sheet only if each
                // sequence is enumerated once and fully.
                var purchaseData = CreatePurchasePlan223ItemRows(sheet, costPurchase, ++lastIndex)
                    .Select(item => new ReflectionReportDataSource(item));
                sheet.AddLines(purchaseData, _costRowType);
            }
        }

        private object CreateGlobalParameters()
        {
            // Missing data gets defaults: a placeholder customer name, and a validity period from
            // 1 January to 31 December of ОтчетныйГод. The end date is 1 January of the next year
            // minus one day. Phone and email are read through ?., so a customer without contact
            // information gives nulls.
            var заказчик = plan.Заказчик ?? new Заказчик("(заказчик не указан)");
            var датаНачалаДействияПлана = plan.ДатаНачалаДействияПлана ?? new DateTime(plan.ОтчетныйГод, 1, 1);
            var датаОкончанияДействияПлана = plan.ДатаОкончанияДействияПлана ??
                                             (new DateTime(plan.ОтчетныйГод + 1, 1, 1)).AddDays(-1);
            return new
            {
                ОтчетныйГод = plan.ОтчетныйГод,
                ДатаУтвержденияСтрокой =
                    "(на период с " + датаНачалаДействияПлана.ToString("dd.MM.yyyy") + " по " +
                    датаОкончанияДействияПлана.ToString("dd.MM.yyyy") + ")",
                ЗаказчикНаименование = заказчик.Наименование,
                ЗаказчикРеквизиты =
                    StringExtensions.JoinWithoutEmpty(
                        StringExtensions.JoinWithoutEmpty(заказчик.Адрес, заказчик.КонтактнаяИнформация?.Телефон, ", "),
                        заказчик.КонтактнаяИнформация?.ЭлектроннаяПочта, ", "),
                ЗаказчикТелефон = заказчик.КонтактнаяИнформация?.Телефон,
                ЗаказчикЭлектроннаяПочта = заказчик.КонтактнаяИнформация?.ЭлектроннаяПочта,
                ЗаказчикИНН = заказчик.ИНН,
                ЗаказчикКПП = заказчик.КПП,
                ЗаказчикОКАТО = заказчик.ОКАТО,
            };
        }

        /// <summary>
        /// Yields one row per specification, each repeating the position's own fields. A null
        /// Спецификации ends the sequence at once without touching currentRowIndex, and an empty
        /// list yields nothing and adds zero.
        /// </summary>
        private IEnumerable<PurchasePlan223Row> CreatePurchasePlan223ItemRows(ЛистОбычногоОтчета sheet, ПозицияПланаЗакупок223 purchasePlan223Item, int index)
        {
            var specifications = purchasePlan223Item.Спецификации;
            if (specifications == null)
            {
                yield break;
            }

            foreach (var specification in specifications)
            {
                var row = CreatePurchasePlan223ItemRow(purchasePlan223Item, index);
                FillRowWithSpecificationData(row, specification);
                yield return row;
            }

            // With two or more rows, the listed columns are merged vertically over the position's
            // block. Example: currentRowIndex 1 and three specifications give firstRow 18 and
            // lastRow 20, after which the counter becomes 4, so the next position's block starts
            // at 21.
            if (specifications.Count >= 2)
            {
                var mergedColumns = new[] { 0, 3, 4, 8, 9, 10, 11, 12, 13, 14, 15, 16 };
                var firstRow = rowStartIndex + currentRowIndex;
                var lastRow = firstRow + specifications.Count - 1;
                foreach (var column in mergedColumns)
                {
                    sheet.MergedCells.Add(new MergedCell(column, firstRow, column, lastRow));
                }
            }

            currentRowIndex += specifications.Count;
        }

        /// <summary>
        /// Sets the specification-level fields. A null value in the specification, or a missing
        /// unit of measure, replaces the filler with null rather than keeping it.
        /// </summary>
        private PurchasePlan223Row FillRowWithSpecificationData(PurchasePlan223Row row, СпецификацияПозицииПланаЗакупок223 specification)
        {
            row.ОКПД = specification.ОКПД2;
            row.ОКВЭД = specification.ОКВЭД2;
            row.Количество = DecimalToString(specification.Количество);
            row.ОКАТО = specification.ОКАТО;
            row.Регион = specification.РегионПоставки;
            row.КодОКЕИ = specification.ЕдиницаИзмерения?.КодОКЕИ;
            row.НаименованиеОКЕИ = specification.ЕдиницаИзмерения?.Наименование;
            return row;
        }

        private PurchasePlan223Row CreatePurchasePlan223ItemRow(ПозицияПланаЗакупок223 position, int index)
        {
            var row = new PurchasePlan223Row
            {
                Номер = index.ToString(),
                ЗакупкаВЭлектроннойФорме = BoolPropertyToString(position.ЗакупкаВЭлектроннойФорме),
                ПредметДоговора = position.ПредметДоговора,
                МинимальныеТребования = position.МинимальныеТребования,
                НМЦК = GetНМЦКString(position),
                ПериодРазмещенияИзвещения = DateTimeToString(position.ПериодРазмещенияИзвещения),
                СрокИсполненияДоговора = DateTimeToString(position.СрокИсполненияДоговора),
                СпособЗакупки = position.СпособРазмещения
            };
            return row;
        }

        /// <summary>
        /// Example: a long-term position with payment plans for two years gives the formatted
        /// amount followed by " Российский рубль". Then comes the fixed caption line, then one "Y
        /// г. - amount" line per year in ascending order. All lines are joined by
        /// Environment.NewLine.
        /// </summary>
        private string GetНМЦКString(ПозицияПланаЗакупок223 position)
        {
            var result = DecimalToString(position.НМЦК);
            if (position.ДолгосрочнаяПозиция == false)
            {
                return result;
            }

            result += " Российский рубль" + Environment.NewLine;
            result += "В том числе объем исполнения долгосрочного договора:" + Environment.NewLine;
            result += String.Join(Environment.NewLine, position.ПланыОплат.OrderBy(ob => ob.Год).Select(x => String.Format("{0} г. - {1}", x.Год, DecimalToString(x.Сумма))));
            return result;
        }

        private string BoolPropertyToString(bool? value)
        {
            if (!value.HasValue) return string.Empty;
            return value.Value ? "Да" : "Нет";
        }

        /// <summary>
        /// The scale comes from the flags word of Decimal.GetBits, whose third little-endian byte
        /// is the number of fractional digits. With up to two digits, N2 is used in the current
        /// thread culture, so 1.5m gets two decimals and group separators. With more digits,
        /// including trailing zeros as in 1.000m, all stored digits are printed with the ru-RU
        /// clone, so 1.23456m becomes 1,23456. Null is treated as 0.
        /// </summary>
        private string DecimalToString(decimal? value)
        {
            var result = value ?? 0;
            int[] bits = Decimal.GetBits(result);
            byte[] bytes = BitConverter.GetBytes(bits[3]);
            if (bytes[2] > 2)
            {
                return result.ToString(_ruCultureInfo);
            }
            return string.Format("{0:N2}", result);
        }

        private string DateTimeToString(DateTime? value)
        {
            if (!value.HasValue) return string.Empty;
            return value.Value.ToString("dd.MM.yyyy");
        }

        /// <summary>
        /// BuildReport resets this offset to 1 and CreatePurchasePlan223ItemRows advances it by
        /// each position's specification count. Adding rowStartIndex to it gives the merge row
        /// indices.
        /// </summary>
        private int currentRowIndex;
        const int rowStartIndex = 17;

        /// <summary>
        /// Every property is assigned by CreatePurchasePlan223ItemRow or
        /// FillRowWithSpecificationData, so the "X" default is always overwritten, possibly with
        /// null or an empty string.
        /// </summary>
        class PurchasePlan223Row
        {
            public string Номер { get; set; } = _emptyFiller;

            public string ОКВЭД { get; set; } = _emptyFiller;

            public string ОКПД { get; set; } = _emptyFiller;

            public string ПредметДоговора { get; set; } = _emptyFiller;

            public string МинимальныеТребования { get; set; } = _emptyFiller;

            public string КодОКЕИ { get; set; } = _emptyFiller;
            public string НаименованиеОКЕИ { get; set; } = _emptyFiller;

            public string Количество { get; set; } = _emptyFiller;

            public string ОКАТО { get; set; } = _emptyFiller;

            public string Регион { get; set; } = _emptyFiller;

            public string НМЦК { get; set; } = _emptyFiller;

            public string ПериодРазмещенияИзвещения { get; set; } = _emptyFiller;

            public string СрокИсполненияДоговора { get; set; } = _emptyFiller;

            public string СпособЗакупки { get; set; } = _emptyFiller;

            public string ЗакупкаВЭлектроннойФорме { get; set; } = _emptyFiller;
        }
    }
}
