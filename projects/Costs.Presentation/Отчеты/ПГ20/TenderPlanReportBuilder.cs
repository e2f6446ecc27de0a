/*
 * Turns one tender plan into a report with a single sheet: header values about the customer and
 * the plan years, then numbered purchase rows, then total rows. BuildReport adds rows for the
 * plan's non-cancelled positions ordered by Икз, then its non-cancelled special purchases. Both
 * passes share one running counter, so numbering continues across them. It then adds a grand total
 * row and one breakdown row per budget-code aggregate. Every amount is split by payment year
 * relative to the plan's Год: that year, the next, the one after, and anything later. Cells that
 * no code fills show the "X" filler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Excel;

namespace Costs.Presentation.Отчеты.ПГ20
{
    public class TenderPlanReportBuilder
    {
        /// <summary>
        /// Default value of every row property, so any cell that is not assigned shows "X".
        /// Examples are the Номер of specification rows and the ОКПД columns of special-purchase
        /// rows.
        /// </summary>
        private const string _emptyFiller = "X";
        /// <summary>
        /// Row-type tag passed with each purchase line to AddLine/AddLines. Rows of type
        /// _totalRowType are tagged the same way.
        /// </summary>
        private const string _costRowType = "Закупка";
        private const string _totalRowType = "Итого";

        /// <summary>
        /// Source of all rows; its Год is the base year for every per-year amount bucket.
        /// </summary>
        private readonly ПланГрафикЗакупок _tenderPlan;
        /// <summary>
        /// Resolves the customer's legal-form code to the description shown in the header.
        /// </summary>
        private readonly ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаService;

        public TenderPlanReportBuilder(
            ПланГрафикЗакупок tenderPlan,
            ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService)
        {
            _tenderPlan = tenderPlan;
            _оргПравоваяФормаService = оргПравоваяФормаService;
        }

        /// <summary>
        /// Each call builds a new report from the current state of the plan. Positions go first,
        /// then special purchases, and both advance the same lastIndex. With three positions, the
        /// first special purchase is numbered 4. Totals come last and take no number.
        /// </summary>
        public ОбычныйОтчет BuildReport()
        {
            var report = new ОбычныйОтчет();
            var sheet = new ЛистОбычногоОтчета
            {
                Global = new ReflectionReportDataSource(CreateGlobalParameters())
            };
            // Starts at 0 because callers increment before use, so the first numbered row gets 1.
            var lastIndex = 0;
            AddTenderPlanItems(sheet, ref lastIndex);
            AddTenderPlanSpecialItems(sheet, ref lastIndex);
            AddTotalItems(sheet);
            report.Sheets.Add(sheet);
            return report;
        }

        /// <summary>
        /// The grand total line is added before the per-budget-code lines, so it appears above its
        /// breakdown.
        /// </summary>
        private void AddTotalItems(ЛистОбычногоОтчета sheet)
        {
            var total = CreateTotalRow();
            sheet.AddLine(new ReflectionReportDataSource(total), _totalRowType);

            // Each aggregate from GetStatisticByKBK becomes one "in particular" row holding the
            // same five amount columns as the grand total.
            var totalByKVR = CreateTotalByKVRRows(GetStatisticByKBK()).Select(item => new ReflectionReportDataSource(item));

            sheet.AddLines(totalByKVR, _totalRowType);
        }

        private void AddTenderPlanSpecialItems(ЛистОбычногоОтчета sheet, ref int lastIndex)
        {
            // Cancelled special purchases are dropped. The rest are ordered by type, then Икз,
            // then notice placement year, which fixes the numbers they receive.
            var tenderPlanSpecialItems = _tenderPlan.ОсобыеЗакупки.WithEnumerable().Where(x => !x.Отменена()).OrderBy(item => item.Тип).ThenBy(item => item.Икз).ThenBy(item => item.ГодРазмещенияИзвещения);

            foreach (var tenderPlanSpecialItem in tenderPlanSpecialItems)
            {
                // Incremented before the row is built, so numbers are 1-based and follow on from
                // the positions.
                ++lastIndex;
                var row = CreateTenderPlanSpecialItemRows(tenderPlanSpecialItem, lastIndex);
                sheet.AddLine(new ReflectionReportDataSource(row), _costRowType);
            }
        }

        private void AddTenderPlanItems(ЛистОбычногоОтчета sheet, ref int lastIndex)
        {
            // One number is taken per position even when the position expands into several rows.
            // Its specification rows carry no number.
            var tenderPlanItems = _tenderPlan.Позиции.Where(x => !x.Отменена()).WithEnumerable().OrderBy(item => item.Икз);

            foreach (var tenderPlanItem in tenderPlanItems)
            {
                ++lastIndex;
                var rows = CreateTenderPlanItemRows(tenderPlanItem, lastIndex).Select(item => new ReflectionReportDataSource(item));
                sheet.AddLines(rows, _costRowType);
            }
        }

        /// <summary>
        /// Maps each budget-code aggregate to a total row; amounts are formatted by
        /// DecimalToString.
        /// </summary>
        private IEnumerable<TenderPlanTotalRow> CreateTotalByKVRRows(IEnumerable<АгрегатВРазрезеКбк> statisticByKBK)
        {
            // Picks the label for each breakdown row. If the customer's organisation type refines
            // budget codes, the row shows the full КБК.Код. Otherwise it shows only
            // КБК.ВидРасхода.
            var уточняемКбк = ТипОрганизацииЕИСHelper.УточняетКБК(_tenderPlan.Заказчик);

            return statisticByKBK.Select(c => new TenderPlanTotalRow
            {
                Наименование = уточняемКбк ? "в том числе по коду бюджетной классификации " + c.КБК.Код : "в том числе по коду вида расходов " + c.КБК.ВидРасхода,
                СуммаПлановОплат = DecimalToString(c.Всего),
                СуммаПлановОплатНаТекущийГод = DecimalToString(c.ФинГод),
                СуммаПлановОплатНаПервыйПлановыйГод = DecimalToString(c.ПервыйГод),
                СуммаПлановОплатНаВторойПлановыйГод = DecimalToString(c.ВторойГод),
                СуммаПлановОплатПоследующиеГоды = DecimalToString(c.ПоследующиеГода)
            });
        }

        /// <summary>
        /// Joins the per-budget-code figures of positions with those of total positions, then hands
        /// the combined sequence to Агрегировать to produce the breakdown rows.
        /// </summary>
        private IEnumerable<АгрегатВРазрезеКбк> GetStatisticByKBK()
        {
            return АгрегатПланаГрафикаЗакупокCalculator.Агрегировать(
                АгрегатПланаГрафикаЗакупокCalculator.GetВсегоПоКБК_Позиции(_tenderPlan).Concat(
                    АгрегатПланаГрафикаЗакупокCalculator.GetВсегоПоКБК_ИтоговыеПозиции(_tenderPlan)));
        }

        /// <summary>
        /// Flattens every payment plan into one record with a total and four year buckets. Take a
        /// plan year Y and a payment of 100 in Y+1: it adds 100 to the total and to the first
        /// planned year, and 0 elsewhere. A payment before Y counts only in the total. Positions
        /// are filtered by Отменена; special purchases are taken as they are.
        /// </summary>
        private TenderPlanTotalRow CreateTotalRow()
        {
            var plPlanRows = _tenderPlan.ОсобыеЗакупки.WithEnumerable().SelectMany(p => p.ПланыОплаты.WithEnumerable().Select(x => new
            {
                КБК = x.КБК.Код,
                ВсегоОбщаяСумма = x.ОбщаяСумма,
                ТекущийГодОбщаяСумма = x.Год == _tenderPlan.Год ? x.ОбщаяСумма : 0,
                ПланОдинОбщаяСумма = x.Год == _tenderPlan.Год + 1 ? x.ОбщаяСумма : 0,
                ПланДваОбщаяСумма = x.Год == _tenderPlan.Год + 2 ? x.ОбщаяСумма : 0,
                ПоследующиеГодаОбщаяСумма = x.Год > _tenderPlan.Год + 2 ? x.ОбщаяСумма : 0
            }))
            .Concat(_tenderPlan.Позиции.WithEnumerable().Where(x => !x.Отменена()).SelectMany(p => p.ПланыОплаты.WithEnumerable().Select(x => new
            {
                КБК = x.КБК.Код,
                ВсегоОбщаяСумма = x.ОбщаяСумма,
                ТекущийГодОбщаяСумма = x.Год == _tenderPlan.Год ? x.ОбщаяСумма : 0,
                ПланОдинОбщаяСумма = x.Год == _tenderPlan.Год + 1 ? x.ОбщаяСумма : 0,
                ПланДваОбщаяСумма = x.Год == _tenderPlan.Год + 2 ? x.ОбщаяСумма : 0,
                ПоследующиеГодаОбщаяСумма = x.Год > _tenderPlan.Год + 2 ? x.ОбщаяСумма : 0
            }))).ToList();

            // plPlanRows was materialised with ToList, so the five Sum calls below read a list
            // instead of re-running the query.
            return new TenderPlanTotalRow()
            {
                Наименование = "Всего для осуществления закупок",
                СуммаПлановОплат = DecimalToString(plPlanRows.Sum(x => x.ВсегоОбщаяСумма)),
                СуммаПлановОплатНаТекущийГод = DecimalToString(plPlanRows.Sum(x => x.ТекущийГодОбщаяСумма)),
                СуммаПлановОплатНаПервыйПлановыйГод = DecimalToString(plPlanRows.Sum(x => x.ПланОдинОбщаяСумма)),
                СуммаПлановОплатНаВторойПлановыйГод = DecimalToString(plPlanRows.Sum(x => x.ПланДваОбщаяСумма)),
                СуммаПлановОплатПоследующиеГоды = DecimalToString(plPlanRows.Sum(x => x.ПоследующиеГодаОбщаяСумма)),
            };
        }

        /// <summary>
        /// Returns null for a missing customer. Otherwise it reads the ownership-form list from
        /// embedded data on each call and takes the first entry whose Код equals the customer's
        /// ОКФС.
        /// </summary>
        private string GetОКФС_Описание(Заказчик заказчик)
        {
            if (заказчик == null)
                return null;

            var формаСобственностиService = new EmbeddedDataReader();
            return формаСобственностиService.ReadФормаСобственности().FirstOrDefault(x => x.Код == заказчик.ОКФС).With(x => x.Описание);
        }

        private object CreateGlobalParameters()
        {
            // A placeholder customer is used when the plan has none, so the header fields below
            // read its empty values instead of dereferencing null.
            var заказчик = _tenderPlan.Заказчик ?? new Заказчик("(заказчик не указан)");

            // Becomes the sheet's Global data source, so these property names are the header keys.
            // The address cell joins address, phone and e-mail in that order with ", ". The
            // planned years are Год+1 and Год+2.
            return new
            {
                РодительскоеНаименование = заказчик.Наименование,
                ОКОПФ_Описание = _оргПравоваяФормаService.GetЭлемент(заказчик.ОргПравоваяФормаКод)?.Описание,
                ОКФС_Описание = GetОКФС_Описание(заказчик),
                РодительскийАдрес = StringExtensions.JoinWithoutEmpty(StringExtensions.JoinWithoutEmpty(заказчик.Адрес, заказчик.КонтактнаяИнформация?.Телефон, ", "), заказчик.КонтактнаяИнформация?.ЭлектроннаяПочта, ", "),
                РодительскийИНН = заказчик.ИНН,
                РодительскийКПП = заказчик.КПП,
                РодительскийОКОПФ = заказчик.ОргПравоваяФормаКод,
                РодительскийОКТМО = заказчик.ОКТМО,
                РодительскийОКФС = заказчик.ОКФС,
                ПлановыйГод = _tenderPlan.Год,
                ПервыйПлановыйГод = _tenderPlan.Год + 1,
                ВторойПлановыйГод = _tenderPlan.Год + 2,
                УполномоченныйОрганНаименование = заказчик.УполномоченныйОрган.Заказчик?.Наименование,
                УполномоченныйОрганАдрес = заказчик.УполномоченныйОрган.Заказчик?.Адрес,
                ДолжностьУтвердившегоЛица = _tenderPlan.Утвердил.With(x => x.Должность),
                ФИОУтвердившегоЛица = GetFIO(_tenderPlan.Утвердил),
            };
        }

        /// <summary>
        /// Builds "surname initial initial" with no dots. Example: Фамилия "Smith", Имя "john", no
        /// Отчество gives "Smith J". A null person gives an empty string.
        /// </summary>
        private string GetFIO(ОтветственноеЛицо ответственноеЛицо)
        {
            if (ответственноеЛицо == null)
                return string.Empty;

            var nameParts = new[]
            {
                ответственноеЛицо.Фамилия,
                GetNameInitial(ответственноеЛицо.Имя),
                GetNameInitial(ответственноеЛицо.Отчество)
            };

            // Empty parts are dropped before joining, so a missing name or patronymic leaves no
            // extra space.
            return string.Join(" ", nameParts.Where(item => !item.IsNullOrEmpty()));
        }

        private string GetNameInitial(string name)
        {
            // Keeps only the first character, upper-cased; a null or empty name yields an empty
            // string.
            if (!name.IsNullOrEmpty())
                return name[0].ToString().ToUpper();

            return string.Empty;
        }

        /// <summary>
        /// Builds the single row for a special purchase. The name comes from the type's
        /// description, and the ОКПД cells are left as "X". The overall sum covers all its payment
        /// plans, while the four year buckets use the ПланОплатыОсобойППГ overload.
        /// </summary>
        private TenderPlanRow CreateTenderPlanSpecialItemRows(ОсобаяЗакупкаПланаГрафикаЗакупок tenderPlanSpecialItem, int index)
        {
            var tenderPlanItemPaymentPlanCurrentYear = GetPaymentPlanSum(tenderPlanSpecialItem.ПланыОплаты, item => item.Год == _tenderPlan.Год);
            var tenderPlanItemPaymentPlanNeedYear = GetPaymentPlanSum(tenderPlanSpecialItem.ПланыОплаты, item => item.Год == _tenderPlan.Год + 1);
            var tenderPlanItemPaymentPlanSecondYear = GetPaymentPlanSum(tenderPlanSpecialItem.ПланыОплаты, item => item.Год == _tenderPlan.Год + 2);
            var tenderPlanItemPaymentPlanOtherYears = GetPaymentPlanSum(tenderPlanSpecialItem.ПланыОплаты, item => item.Год > _tenderPlan.Год + 2);

            return new TenderPlanRow()
            {
                Номер = index.ToString(),
                ГодРазмещения = tenderPlanSpecialItem.ГодРазмещенияИзвещения.ToString(),
                ИКЗ = tenderPlanSpecialItem.Икз,
                Наименование = tenderPlanSpecialItem.Тип.GetDescription(),
                СуммаПлановОплат = DecimalToString(tenderPlanSpecialItem.ПланыОплаты.WithEnumerable().Sum(x => x.ОбщаяСумма)),
                СуммаПлановОплатНаТекущийГод = DecimalToString(tenderPlanItemPaymentPlanCurrentYear),
                СуммаПлановОплатНаПервыйПлановыйГод = DecimalToString(tenderPlanItemPaymentPlanNeedYear),
                СуммаПлановОплатНаВторойПлановыйГод = DecimalToString(tenderPlanItemPaymentPlanSecondYear),
                СуммаПлановОплатПоследующиеГоды = DecimalToString(tenderPlanItemPaymentPlanOtherYears),
            };
        }
        /// <summary>
        /// A position with null ОКПД2 yields no rows. With exactly one code, that code is written
        /// into the numbered row. With any other count, including zero, the numbered row keeps "X"
        /// in its ОКПД cells and is followed by one specification row per code.
        /// </summary>
        private IEnumerable<TenderPlanRow> CreateTenderPlanItemRows(ПозицияПланаГрафикаЗакупок tenderPlanItem, int index)
        {
            if (tenderPlanItem.ОКПД2 == null)
                yield break;

            var rowForPlanItem = CreateTenderPlanItemRow(tenderPlanItem, index);

            if (tenderPlanItem.ОКПД2.Count == 1)
            {
                // The count was just checked to be 1, so the element is present.
                var templateItem = tenderPlanItem.ОКПД2.FirstOrDefault();
                rowForPlanItem.КодОКПД = templateItem.Код;
                rowForPlanItem.НаименованиеОКПД = templateItem.Название;
                yield return rowForPlanItem;
                yield break;
            }


            // The numbered summary row comes before its specification rows, which rely on it for
            // context.
            yield return rowForPlanItem;

            foreach (var selectedOKPD in tenderPlanItem.ОКПД2)
            {
                yield return CreateTenderPlanItemSpecificationRow(selectedOKPD);
            }
        }

        /// <summary>
        /// A null list counts as 0. The predicate selects one year bucket, for example item.Год ==
        /// Год + 1 for the first planned year.
        /// </summary>
        private decimal GetPaymentPlanSum(IEnumerable<ПланОплатыПГ> paymentPlans, Func<ПланОплатыПГ, bool> predicat)
        {
            if (paymentPlans == null)
                return 0m;

            return paymentPlans.WithEnumerable().Where(predicat).Sum(x => x.ОбщаяСумма);
        }

        /// <summary>
        /// Same rule as the overload above, for special-purchase payment plans.
        /// </summary>
        private decimal GetPaymentPlanSum(IEnumerable<ПланОплатыОсобойППГ> paymentPlans, Func<ПланОплатыОсобойППГ, bool> predicat)
        {
            if (paymentPlans == null)
                return 0m;

            return paymentPlans.WithEnumerable().Where(predicat).Sum(x => x.ОбщаяСумма);
        }

        /// <summary>
        /// Sums every payment plan regardless of year; feeds the overall-sum column of a position
        /// row.
        /// </summary>
        private decimal GetPaymentPlanSum(IEnumerable<ПланОплатыПГ> paymentPlans)
        {
            if (paymentPlans == null)
                return 0m;

            return paymentPlans.Sum(x => x.ОбщаяСумма);
        }
        /// <summary>
        /// Formats with two decimals and group separators from the current culture; for example,
        /// 1234.5 gives "1,234.50" under en-US. A null value becomes an empty string.
        /// </summary>
        private string DecimalToString(decimal? value)
        {
            return string.Format("{0:N2}", value);
        }

        /// <summary>
        /// Only the ОКПД code and name are set; number, name and amount cells stay "X".
        /// </summary>
        private TenderPlanRow CreateTenderPlanItemSpecificationRow(ОКПД2ППГ20 okpd)
        {
            return new TenderPlanRow()
            {
                КодОКПД = okpd.Код,
                НаименованиеОКПД = okpd.Название,
            };
        }

        /// <summary>
        /// Numbered row for a position. The ОКПД cells stay "X" unless the caller fills them. The
        /// organisation names use ?., so a missing organisation writes null over the "X" default.
        /// </summary>
        private TenderPlanRow CreateTenderPlanItemRow(ПозицияПланаГрафикаЗакупок позицияПланГрафика, int index)
        {
            return new TenderPlanRow()
            {
                Номер = index.ToString(),
                ИКЗ = позицияПланГрафика.Икз,                
                Наименование = позицияПланГрафика.НаименованиеОбъектаЗакупки,
                ГодРазмещения = позицияПланГрафика.ГодРазмещенияИзвещения.ToString(),
                СуммаПлановОплат = DecimalToString(GetPaymentPlanSum(позицияПланГрафика.ПланыОплаты)),
                СуммаПлановОплатНаТекущийГод = DecimalToString(GetPaymentPlanSum(позицияПланГрафика.ПланыОплаты, item => item.Год == _tenderPlan.Год)),
                СуммаПлановОплатНаПервыйПлановыйГод = DecimalToString(GetPaymentPlanSum(позицияПланГрафика.ПланыОплаты, item => item.Год == _tenderPlan.Год + 1)),
                СуммаПлановОплатНаВторойПлановыйГод = DecimalToString(GetPaymentPlanSum(позицияПланГрафика.ПланыОплаты, item => item.Год == _tenderPlan.Год + 2)),
                СуммаПлановОплатПоследующиеГоды = DecimalToString(GetPaymentPlanSum(позицияПланГрафика.ПланыОплаты, item => item.Год > _tenderPlan.Год + 2)),
                ОбщественноеОбсуждениеОбязательно = BoolPropertyToString(позицияПланГрафика.ОбщественноеОбсуждениеОбязательно),
                УполномоченнаяОрганизация = позицияПланГрафика.УполномоченнаяОрганизацияЦентрализованнойЗакупки?.Наименование,
                ОрганизаторТоргов = позицияПланГрафика.ОрганизаторТоргов?.Наименование
            };
        }

        /// <summary>
        /// Three-state mapping: null gives an empty cell, false gives "Нет", true gives "Да".
        /// </summary>
        private string BoolPropertyToString(bool? value)
        {
            if (!value.HasValue)
                return string.Empty;

            if (!value.Value)
                return "Нет";

            return "Да";
        }

        /// <summary>
        /// Row shape for the grand total and the per-budget-code rows. Any property not assigned
        /// keeps "X".
        /// </summary>
        private class TenderPlanTotalRow
        {
            public string Наименование { get; set; } = _emptyFiller;
            public string СуммаПлановОплат { get; set; } = _emptyFiller;
            public string СуммаПлановОплатНаТекущийГод { get; set; } = _emptyFiller;
            public string СуммаПлановОплатНаПервыйПлановыйГод { get; set; } = _emptyFiller;
            public string СуммаПлановОплатНаВторойПлановыйГод { get; set; } = _emptyFiller;
            public string СуммаПлановОплатПоследующиеГоды { get; set; } = _emptyFiller;
        }

        /// <summary>
        /// One shape shared by position, specification and special-purchase rows; each fills only
        /// its own columns and the rest remain "X".
        /// </summary>
        private class TenderPlanRow
        {
            public string Номер { get; set; } = _emptyFiller;
            public string ИКЗ { get; set; } = _emptyFiller;
            public string КодОКПД { get; set; } = _emptyFiller;
            public string НаименованиеОКПД { get; set; } = _emptyFiller;
            public string Наименование { get; set; } = _emptyFiller;
            public string ГодРазмещения { get; set; } = _emptyFiller;
            public string СуммаПлановОплат { get; set; } = _emptyFiller;
            public string СуммаПлановОплатНаТекущийГод { get; set; } = _emptyFiller;
            public string СуммаПлановОплатНаПервыйПлановыйГод { get; set; } = _emptyFiller;
            public string СуммаПлановОплатНаВторойПлановыйГод { get; set; } = _emptyFiller;
            public string СуммаПлановОплатПоследующиеГоды { get; set; } = _emptyFiller;
            public string ОбщественноеОбсуждениеОбязательно { get; set; } = _emptyFiller;
            public string УполномоченнаяОрганизация { get; set; } = _emptyFiller;
            public string ОрганизаторТоргов { get; set; } = _emptyFiller;
        }
    }
}
