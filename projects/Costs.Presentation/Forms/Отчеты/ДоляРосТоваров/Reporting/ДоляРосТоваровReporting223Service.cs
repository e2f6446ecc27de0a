/*
 * Builds the Excel printable form for ДоляРосRowModel rows. ДоляРосТоваровReporting44Service
 * filters the rows and hands the NPOI reporting service two things: a delegate that builds the
 * report, and the template path. Пп2014Reporter turns a customer and its rows into a one-sheet
 * ОбычныйОтчет. That sheet has one global data source for the header fields and one line data
 * source per row, each wrapped in ReflectionReportDataSource. Row cell values are formatted to
 * strings here, before the template sees them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.Forms.Отчеты.ДоляРосТоваров;
using Costs.Presentation.FormsCommonControls;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Mirivex.Clr;
using Mirivex.Excel;

namespace Costs.Presentation.Forms.Отчеты.ДоляРосТоваров.Reporting
{
    class ДоляРосТоваровReporting223Service : IДоляРосТоваровReportingService

    {
        public void ВыгрузитьПечатнуюФормуВExcel(IEnumerable<ДоляРосRowModel> rows, Заказчик заказчик)
        {
            throw new NotSupportedException();
        }
    }

    internal class ДоляРосТоваровReporting44Service : IДоляРосТоваровReportingService
    {
        private readonly ILog log;

        private readonly ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаService;

        private readonly IОтчетыNpoiService _отчетыNpoiService;

        public ДоляРосТоваровReporting44Service(
            ILog log,
            ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService,
             IОтчетыNpoiService отчетыNpoiService)
        {
            this.log = log;

            if (оргПравоваяФормаService == null)
            {
                throw new ArgumentNullException("оргПравоваяФормаService");
            }
            _оргПравоваяФормаService = оргПравоваяФормаService;

            _отчетыNpoiService = отчетыNpoiService;
        }

        public void ВыгрузитьПечатнуюФормуВExcel(IEnumerable<ДоляРосRowModel> rows, Заказчик заказчик)
        {
            var reporter = new Пп2014Reporter(log, _оргПравоваяФормаService);
            // The report is built lazily: the lambda runs only when the NPOI service invokes it,
            // and the filtered rows are enumerated only then. Rows whose ПоставленоAll is zero or
            // negative are dropped before numbering, so rows with totals 5, 0 and 7 print as rows
            // numbered 1 and 2.
            _отчетыNpoiService.СформироватьИСохранитьОтчетВExcel(
                () => reporter.СформироватьОтчет(new Пп2014ReportArgs
                {
                    Заказчик = заказчик,
                    Строки = rows.Where(x => x.ПоставленоAll > 0)
                }),
                reporter.TemplateFileName);
        }
    }

    public class Пп2014ReportArgs
    {
        public Заказчик Заказчик { get; set; }
        public IEnumerable<ДоляРосRowModel> Строки { get; set; }
    }

    public class Пп2014Reporter
    {
        private readonly ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаService;

        /// <summary>
        /// Relative path of the workbook template, passed to the NPOI service together with the
        /// builder delegate.
        /// </summary>
        public string TemplateFileName { get { return @"Отчеты\ОтчетПП2014.xlsx"; } }

        public Пп2014Reporter(ILog logger, ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService)
        {
            if (оргПравоваяФормаService == null) throw new ArgumentNullException("оргПравоваяФормаService");
            _оргПравоваяФормаService = оргПравоваяФормаService;
        }

        /// <summary>
        /// Throws ArgumentNullException for null args. args.Строки must be non-null. It is
        /// enumerated once, rows are numbered from 1 in enumeration order, and all of them are
        /// materialised before any line is added to the single sheet.
        /// </summary>
        public ОбычныйОтчет СформироватьОтчет(Пп2014ReportArgs args)
        {
            if (args == null) throw new ArgumentNullException();

            var отчет = new ОбычныйОтчет();

            var лист = new ЛистОбычногоОтчета();
            отчет.Sheets.Add(лист);

            // Header values come from the customer alone, wrapped in ReflectionReportDataSource in
            // the same way as each line.
            лист.Global = new ReflectionReportDataSource(GetGlobalDataSource(args.Заказчик));

            foreach (var line in args.Строки.Select((x, i) => GetСтрокаDataSource(x, i + 1)).Select(x => new ReflectionReportDataSource(x)).ToArray())
            {
                // Every row is added under the same line name, "СтрокаОтчета".
                лист.AddLine(line, "СтрокаОтчета");
            }

            return отчет;
        }

        /// <summary>
        /// Null strings become empty strings and a null ФактическаяДоля becomes 0, so no cell is
        /// null. The three amounts use the current culture's N2 format: under an invariant-style
        /// culture 1234.5 prints as 1,234.50 and a null share prints as 0.00.
        /// </summary>
        private object GetСтрокаDataSource(ДоляРосRowModel строка, int номер)
        {
            return new
            {
                НомерПП = string.Format("{0}", номер),
                ОКПД2 = строка.ОКПД2 ?? "",
                НаименованиеЗакупки = строка.НаименованиеТовараИзПриложения ?? "",
                НормативДоляПоЗакону = string.Format("{0}", строка.НормативДоляПоЗакону),
                РеестровыйНомерКонтракта = строка.РеестровыйНомерКонтракта ?? "",
                ОбщаяСтоимостьОбязательствПоЗакону = string.Format("{0:N2}", строка.ПоставленоAll),
                ОбъемЗакупокРосТоваров = string.Format("{0:N2}", строка.ПоставленоРф),
                ФактическаяДоляРосТоваров = string.Format("{0:N2}", строка.ФактическаяДоля ?? 0),
                Сертификат = ""
            };
        }

        /// <summary>
        /// The legal form description is looked up by ОргПравоваяФормаКод and is null when
        /// GetЭлемент returns null. The address is Адрес joined first with the phone and then with
        /// the e-mail, using ", " through JoinWithoutEmpty. The four authorised-body fields are
        /// null when УполномоченныйОрган.Заказчик is null.
        /// </summary>
        private object GetGlobalDataSource(Заказчик заказчик)
        {
            return new
            {
                НаименованиеЗаказчика = заказчик.Наименование,
                ОрганизационноПравоваяФормаОписание = _оргПравоваяФормаService.GetЭлемент(заказчик.ОргПравоваяФормаКод)?.Описание,
                ФормаСобственности = GetОКФС_Описание(заказчик),
                Адрес = заказчик.Адрес.JoinWithoutEmpty(заказчик.КонтактнаяИнформация?.Телефон, ", ")
                            .JoinWithoutEmpty(заказчик.КонтактнаяИнформация?.ЭлектроннаяПочта, ", "),
                ИНН = заказчик.ИНН,
                КПП = заказчик.КПП,
                КодПО_ОПФ = заказчик.ОргПравоваяФормаКод,
                КодПО_ФС = заказчик.ОКФС,
                КодПО_ОКТМО = заказчик.ОКТМО,
                НаименованиеФ_И_О_УполномоченногоОргана_УполномоченногоУчреждения = заказчик.УполномоченныйОрган.Заказчик?.Наименование,
                АдресФ_И_О_УполномоченногоОргана_УполномоченногоУчреждения = заказчик.УполномоченныйОрган.Заказчик?.Адрес,
                ИННФ_И_О_УполномоченногоОргана_УполномоченногоУчреждения = заказчик.УполномоченныйОрган.Заказчик?.ИНН,
                КППФ_И_О_УполномоченногоОргана_УполномоченногоУчреждения = заказчик.УполномоченныйОрган.Заказчик?.КПП,
            };
        }

        /// <summary>
        /// Reads the embedded ФормаСобственности list on every call and takes the first entry whose
        /// Код equals the customer's ОКФС, passing it through With to get its Описание. A null
        /// customer yields null.
        /// </summary>
        private string GetОКФС_Описание(Domain.Заказчик заказчик)
        {
            if (заказчик == null)
            {
                return null;
            }

            return new EmbeddedDataReader().ReadФормаСобственности().FirstOrDefault(x => x.Код == заказчик.ОКФС).With(x => x.Описание);
        }
    }
}
