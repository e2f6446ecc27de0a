/*
 * Builds the small-volume post report from purchases. CreateRows keeps the qualifying purchases
 * (ЗакупкаПодходит plus an optional customer match), orders them by contract date and Id, and
 * numbers them from 1. CreateReport then writes each row onto the second sheet through
 * ReflectionReportDataSource under the line name СтрокаПостОтчета. Supplier fields are joined
 * across all suppliers of a contract.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Mirivex.Clr.Standard;
using Mirivex.Excel;

namespace Costs.Presentation.Forms.Отчеты.ПостОтчетМалыйОбъем
{
    public class ПостОтчетМалыйОбъемReportService
    {
        /// <summary>
        /// Relative path to the Excel template; the generator passes it to the NPOI service.
        /// </summary>
        public const string TemplateFileName = @"Отчеты\постОтчетМалыйОбъем.xlsx";
        private const string СтрокаПостОтчета = "СтрокаПостОтчета";
        public static readonly DateTime СДаты = new DateTime(2026, 07, 01);
        public static readonly DateTime ПоДату = new DateTime(2028, 02, 01);
        /// <summary>
        /// Inclusive upper bound on ЦенаКонтракта in ЗакупкаПодходит.
        /// </summary>
        private static readonly decimal МаксимальнаяЦенаКонтракта = 600000;

        public Mirivex.Excel.ОбычныйОтчет CreateReport(IEnumerable<Costs.Domain.Закупки.Закупка> закупки, int? заказчикId = null)
        {
            var report = new Mirivex.Excel.ОбычныйОтчет();
            // The first sheet is unnamed and has ServiceColumnIndex -1. Data rows go only to the
            // second sheet.
            report.Sheets.Add(new ЛистОбычногоОтчета {ServiceColumnIndex = -1});

            var общийОтчет = new ЛистОбычногоОтчета {Name = "ФОРМА ПОСТ-ОТЧЕТА",  ServiceColumnIndex = 10};
            report.Sheets.Add(общийОтчет);

            var rows = CreateRows(закупки, заказчикId);
            foreach (var row in rows)
                общийОтчет.AddLine(new ReflectionReportDataSource(row), СтрокаПостОтчета);

            return report;
        }

        /// <summary>
        /// Passing null for заказчикId keeps all customers. When an id is given, purchases with a
        /// null Заказчик are dropped. Ordering by Id after the date makes the numbering stable.
        /// Example: qualifying (date D2, Id 5), (D1, 7), (D1, 3) with D1 &lt; D2 are numbered 1 for
        /// Id 3, 2 for Id 7 and 3 for Id 5.
        /// </summary>
        public IList<ПостОтчетМалыйОбъемRow> CreateRows(IEnumerable<Costs.Domain.Закупки.Закупка> закупки, int? заказчикId = null)
        {
            return закупки
                .Where(закупка => 
                    ЗакупкаПодходит(закупка)
                    && (заказчикId == null || закупка.Заказчик?.Id == заказчикId))
                .OrderBy(x => x.Контракт.ДатаЗаключения)
                .ThenBy(x => x.Контракт.Id)
                .Select((закупка, index) => CreateRow(закупка.Контракт, index + 1))
                .ToList();
        }

        /// <summary>
        /// A null purchase or a purchase without a contract fails. Otherwise every condition must
        /// hold: not cancelled, a small-purchase single-supplier basis, a conclusion date within
        /// СДаты..ПоДату inclusive, no registry number (null or empty), and a price of at most
        /// 600000.
        /// </summary>
        public bool ЗакупкаПодходит(Costs.Domain.Закупки.Закупка закупка)
        {
            if (закупка?.Контракт == null)
                return false;
            var контракт = закупка.Контракт;
            return !закупка.ЗакупкаОтменена
                   && Costs.Domain.Закупки.ЕдинственныйПоставщикHelper.МалыйЗакуп(закупка.ОснованиеЗаключенияКонтрактаЕП)
                   && контракт.ДатаЗаключения >= СДаты
                   && контракт.ДатаЗаключения <= ПоДату
                   && string.IsNullOrEmpty(контракт.РеестровыйНомерКонтракта)
                   && контракт.ЦенаКонтракта <= МаксимальнаяЦенаКонтракта;
        }

        /// <summary>
        /// Each supplier column is a "; "-joined list over the contract's suppliers. The cast
        /// requires every ПоставщикВКонтракте to be a ПоставщикBase, otherwise it throws
        /// InvalidCastException. The date is stored as a formatted string, not a DateTime.
        /// </summary>
        private ПостОтчетМалыйОбъемRow CreateRow(Контракт контракт, int порядковыйНомер)
        {
            var result = new ПостОтчетМалыйОбъемRow();
            result.ПорядковыйНомер = порядковыйНомер;
            result.НаименованиеПоставщика = JoinПоставщики(контракт,
                x => ((ПоставщикBase) x).Наименование);
            result.КраткоеНаименованиеПоставщика = JoinПоставщики(контракт,
                x => ((ПоставщикBase) x).КраткоеНаименование);
            result.ИННПоставщика = JoinПоставщики(контракт,
                x => ((ПоставщикBase) x).ИНН);
            result.КПППоставщика = JoinПоставщики(контракт,
                x => ((ПоставщикBase) x).КПП);
            result.КППКрупнейшегоНалогоплательщика = JoinПоставщики(контракт,
                x => ((ПоставщикBase) x).КппКрупнейшегоНалогоплательщика);
            result.ДатаЗаключенияКонтракта = контракт.ДатаЗаключения.ToStringRuFormat();
            result.НомерКонтракта = контракт.НомерДоговора;
            result.ПредметКонтракта = контракт.ПредметКонтракта;
            result.ЦенаКонтракта = контракт.ЦенаКонтракта;
            return result;
        }

        /// <summary>
        /// A null supplier list gives an empty string, and null or whitespace values are skipped.
        /// For example, the values "A", " ", "B" give "A; B".
        /// </summary>
        private static string JoinПоставщики(Контракт контракт, Func<ПоставщикВКонтракте, string> valueSelector)
        {
            return string.Join("; ", (контракт.Поставщики ?? Enumerable.Empty<ПоставщикВКонтракте>()).Select((Func<ПоставщикВКонтракте, string>) valueSelector).Where(x => !String.IsNullOrWhiteSpace(x)));
        }
    }

    public class ПостОтчетМалыйОбъемRow
    {
        public int ПорядковыйНомер { get; set; }
        public string НаименованиеПоставщика { get; set; }
        public string КраткоеНаименованиеПоставщика { get; set; }
        public string ИННПоставщика { get; set; }
        public string КПППоставщика { get; set; }
        public string КППКрупнейшегоНалогоплательщика { get; set; }
        public string ДатаЗаключенияКонтракта { get; set; }
        public string НомерКонтракта { get; set; }
        public string ПредметКонтракта { get; set; }
        public decimal ЦенаКонтракта { get; set; }
    }
}
