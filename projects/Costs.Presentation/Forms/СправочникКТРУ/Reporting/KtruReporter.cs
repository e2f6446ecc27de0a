/*
 * Builds a one-sheet report card for a KTRU entry from KtruReportArgs. СформироватьОтчет checks
 * its arguments, names the file and the sheet after the entry's code, and fills the sheet's global
 * data from the entry. It then appends rows in a fixed order, each tagged with a section name: an
 * optional characteristics header, decrees, standard contracts and characteristics. Each row is an
 * anonymous object built by one of the private Get…DataSource methods and wrapped in
 * ReflectionReportDataSource.
 */
using Costs.Decree;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Excel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.Forms.СправочникКТРУ.Reporting
{
    /// <summary>
    /// Bundles the entry with its related lists. СформироватьОтчет enumerates all three lists
    /// without null checks, so each of them must be non-null.
    /// </summary>
    public class KtruReportArgs
    {
        public КТРУ Ктру { get; set; }
        public List<КодСПостановлением> НайденныеПостановления { get; set; }
        public List<ТиповойКонтракт> ТиповыеКонтракты { get; set; }
        public List<ХарактеристикаКТРУЭлементСправочника> Характеристики { get; set; }

        public KtruReportArgs(
            КТРУ Ктру,
            List<КодСПостановлением> НайденныеПостановления,
            List<ТиповойКонтракт> ТиповыеКонтракты,
            List<ХарактеристикаКТРУЭлементСправочника> Характеристики)
        {
            this.Ктру = Ктру;
            this.НайденныеПостановления = НайденныеПостановления;
            this.ТиповыеКонтракты = ТиповыеКонтракты;
            this.Характеристики = Характеристики;
        }
    }

    public class KtruReporter
    {
        public string TemplateFileName => "Отчеты\\КарточкаКтру.xlsx";

        /// <summary>
        /// Sheet row at which the decree rows start. It is used only as the top of the merged cell.
        /// </summary>
        private int СтрокаПостановления = 8;

        private int КолонкаПостановления;

        public KtruReporter(Mirivex.Clr.ILog logger)
        {
        }

        public ОбычныйОтчет СформироватьОтчет(KtruReportArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException();
            }
            // The entry is required because its Код names both the file and the sheet.
            if (args.Ктру == null)
            {
                throw new ArgumentNullException();
            }
            var report = new ОбычныйОтчет();
            report.SugestedFileName = "Карточка КТРУ - " + args.Ктру.Код;

            var sheet = new ЛистОбычногоОтчета();
            sheet.Name = args.Ктру.Код;
            report.Sheets.Add(sheet);

            sheet.Global = new ReflectionReportDataSource(GetGlobalDataSource(args.Ктру));

            // Tests the entry's own Характеристики, while the characteristic rows further down
            // come from args.Характеристики.
            if ((args.Ктру.Характеристики != null) && args.Ктру.Характеристики.Any())
            {
                sheet.AddLine(new ReflectionReportDataSource(GetЗаголовкиХарактеристикDataSource()), "ЗаголовкиХарактеристик");
            }

            // The counter starts each section at 1 so that only the section's first row carries
            // its caption, and later rows get an empty caption.
            int счетчик = 0;
            foreach (var постановление in args.НайденныеПостановления.OrderBy(x => x.УсловныйКод))
            {
                sheet.AddLine(new ReflectionReportDataSource(GetПостановленияDataSource(постановление, ++счетчик)), "Постановления");
            }
            // With three decrees, rows 8 through 10 (8 + 3 − 1) are merged so the caption cell
            // spans them. A single decree needs no merge.
            if (args.НайденныеПостановления.Count >= 2)
            {
                sheet.MergedCells.Add(new MergedCell(КолонкаПостановления, СтрокаПостановления, КолонкаПостановления, СтрокаПостановления + args.НайденныеПостановления.Count - 1));
            }

            // The counter is reset so the first standard-contract row gets its own caption.
            счетчик = 0;
            foreach (var типовойКонтракт in args.ТиповыеКонтракты.OrderBy(x => x.Number))
            {
                sheet.AddLine(new ReflectionReportDataSource(GetТиповыеКонтрактыDataSource(типовойКонтракт, ++счетчик)), "ТиповыеКонтракты");
            }

            // Mandatory characteristics sort first (key 0) and optional ones after them (key 1),
            // each group by name.
            foreach (var характеристика in args.Характеристики.OrderBy(x => x.ОбязательнаКПрименению ? 0 : 1).ThenBy(x => x.Наименование))
            {
                sheet.AddLine(new ReflectionReportDataSource(GetХарактеристикиDataSource(характеристика)), "Характеристики");
            }

            return report;
        }

        private object GetGlobalDataSource(КТРУ ktru)
        {
            // A null characteristics list counts as empty, so НетХарактеристик shows "Нет".
            var hasCharacteristics = ktru.Характеристики?.Any() ?? false;

            // OKPD2 classifications other than the entry's main OKPD code. They feed
            // КодПоСправочнику and decide whether РаспределениеПоОКПД2 is shown.
            var okpdClassifications = ktru
                .Классификации
                .Where(x => x.IsОКПД2())
                .Where(x => x.Код != ktru.КодОКПД)
                .ToList();

            // Missing values get placeholders: a blank detailed description shows "Нет" and a
            // missing start date shows "-". Dates are formatted as dd.MM.yyyy.
            return new
            {
                Описание = $@"{ktru.Код} - {ktru.Описание}",
                ПодробноеОписание = !string.IsNullOrWhiteSpace(ktru.ПодробноеОписание) ? ktru.ПодробноеОписание : "Нет",
                ДатаВключения = ktru.ДатаНачалаДействия?.ToString("dd.MM.yyyy") ?? "-",
                КодОКПД = $@"{ktru.КодОКПД} - {ktru.НаименованиеОКПД}",
                ЗначениеДляВсехПоставщиков = ktru.ЯвляетсяШаблоном ? "Да" : "Нет",
                ЕдиницаИзмерения = string.Join("; ", (ktru.ЕдиницаИзмеренияList.Select(x => x.Наименование))) ?? "",
                ОКПД = string.Join(
                    "; ",
                    ktru.Классификации.Where(x => x.IsНКМИ())
                        .OrderBy(x => x.Код)
                        .Select(x => $@"{x.Код}, {x.Значение}")) ?? "",
                КодРаздела = ktru.Классификации.Any(x => x.IsНКМИ()) ? "НКМИ" : "",
                КодПоСправочнику = string.Join(
                    "; ",
                    okpdClassifications
                        .OrderBy(x => x.Код)
                        .Select(x => $@"{x.Код} - {x.Значение}")) ?? "",
                РаспределениеПоОКПД2 = okpdClassifications.Any() ? "Справочно ОКПД2" : "",
                НетХарактеристик = hasCharacteristics ? "" : "Нет"
            };
        }

        /// <summary>
        /// Header captions that use the same property names as the rows from
        /// GetХарактеристикиDataSource.
        /// </summary>
        private object GetЗаголовкиХарактеристикDataSource()
        {
            return new
            {
                Наименование = "Название",
                ЕдИзм = "Единица измерения",
                Значения = "Значения",
                КПрименению = "Обязательная",
                Вид = "Вид",
            };
        }

        /// <summary>
        /// Only row number 1 carries the section caption. The decree name and its comment are
        /// joined with a space.
        /// </summary>
        private object GetПостановленияDataSource(КодСПостановлением постановление, int номерСтроки)
        {
            return new
            {
                СчетПостановления = номерСтроки == 1 ? "Попадает под постановления" : "",
                Комментарий = $@"{постановление.ИмяПостановления} {постановление.Комментарий}"
            };
        }

        private object GetТиповыеКонтрактыDataSource(ТиповойКонтракт типовойКонтракт, int номерСтроки)
        {
            return new
            {
                СчетТиповыеКонтракты = номерСтроки == 1 ? "Типовые контракты" : "",
                НомерТиповогоКонтрактаВРеестре = типовойКонтракт.Number
            };
        }

        private object GetХарактеристикиDataSource(ХарактеристикаКТРУЭлементСправочника характеристика)
        {
            var name = характеристика.Наименование;
            // The unit comes from the first value alone, or is "" when there are no values.
            var ед = характеристика?.Значения?.FirstOrDefault()?.ЕдиницаИзмерения?.Наименование ?? "";
            // Values sort by minimum, falling back to the exact value when there is no minimum,
            // then by text description. They are joined with "; ".
            var значения = string.Join("; ",
                    характеристика.Значения
                    .WithEnumerable()
                    .OrderBy(z => z.МинимальноеЗначение ?? z.КонкретноеЗначение)
                    .ThenBy(z => z.ТекстовоеОписание)
                    .Select(z => z.ЗначениеБезЕдиницИзмерения()));

            var обязательным = характеристика.ОбязательнаКПрименению ? "Да" : "Нет";
            // A missing kind gives an empty string.
            var вид = характеристика.Вид?.GetDescription() ?? "";

            return new
            {
                Наименование = name,
                ЕдИзм = ед,
                Значения = значения,
                КПрименению = обязательным,
                Вид = вид,
            };
        }
    }
}
