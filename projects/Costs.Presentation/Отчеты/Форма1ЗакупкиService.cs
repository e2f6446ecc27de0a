/*
 * Fills the five sheets of procurement form 1 from a totals calculator, and Init must run before
 * CreateReport. Init keeps the calculator as given, derives a view restricted to Закон.ФЗ_223, and
 * stores the customer. Sheet 1 carries only the reporting month and a two-digit year. Sheets 2 to
 * 4 are grids: each row property L1xx–L3xx of Форма1ЗакупкиDataSource is built by CreateСтрока,
 * which calls one getter once for each column filter registered by the constructor, so the cell at
 * row L and column C is getter(L) applied to filter(C). Sheet 5 comes from
 * КвартальныйОтчетService, fed with the unrestricted calculator narrowed to ПП615 and ПП1352.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Caculators;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Excel;
using Mirivex.Clr;
using Costs.Domain.Контракты;


namespace Costs.Presentation.Отчеты
{
    /// <summary>
    /// Сервис формы 1 - Закупки - Сведения о закупках товаров, работ, услуг.
    /// </summary>
    public class Форма1ЗакупкиService : IЗакупкиReportService
    {
        /// <summary>
        /// View of the base calculator narrowed to Закон.ФЗ_223. Every figure on sheets 1 to 4
        /// comes from it.
        /// </summary>
        private ИтогиCalculator итогиCalculator223;
        /// <summary>
        /// Customer passed to Init; this class only reads it to hand it to the quarterly service
        /// that builds sheet 5.
        /// </summary>
        private Domain.Заказчик заказчик;
        /// <summary>
        /// Column definitions shared by sheets 2 to 4. Each key is a property name of
        /// Форма1ЗакупкиСтрокаDataSource, and each value is the procurement filter that selects
        /// that column's procurements. It is filled once in the constructor and only read
        /// afterwards. Dictionary.Add throws ArgumentException if the same property is mapped
        /// twice, so a duplicated Map call fails at construction.
        /// </summary>
        private readonly Dictionary<string, Domain.IItemFilter<Domain.Закупки.Закупка>> mapping = new Dictionary<string, Domain.IItemFilter<Domain.Закупки.Закупка>>();
        /// <summary>
        /// Calculator exactly as given to Init, kept because sheet 5 narrows it by other laws than
        /// the 223 view does.
        /// </summary>
        private ИтогиCalculator baseИтогиCalculator;

        /// <summary>
        /// Builds only the column mapping; both calculators stay null until Init, so calling
        /// CreateReport first ends in a NullReferenceException at the first calculator access in
        /// AddSheet1.
        /// </summary>
        public Форма1ЗакупкиService()
        {
            CreateRowMapping();
        }

        /// <summary>
        /// A second call replaces both calculators and the customer and leaves the column mapping
        /// as it is. A null calculator throws at the ФильтрПоЗакону call.
        /// </summary>
        public void Init(ИтогиCalculator calculator, Domain.Заказчик aЗаказчик)
        {
            baseИтогиCalculator = calculator;
            // The narrowed view is computed once here and reused by every sheet 1–4 query; the
            // unnarrowed calculator stays in baseИтогиCalculator for sheet 5.
            итогиCalculator223 = baseИтогиCalculator.ФильтрПоЗакону(Закон.ФЗ_223);
            заказчик = aЗаказчик;
        }

        /// <summary>
        /// Registers ten columns: open, closed and electronic competitions, the same three for
        /// auctions, single supplier, and three 'other' columns. The first seven reuse ready
        /// filters from ReportFilters. The 'other' open and closed columns come from one factory
        /// parameterized by ПодтипРазмещения, and the electronic one comes from a separate factory.
        /// </summary>
        private void CreateRowMapping()
        {
            Map(x => x.КонкурсОткрытый, Domain.ReportFilters.КонкурсОткрытый);
            Map(x => x.КонкурсЗакрытый, Domain.ReportFilters.КонкурсЗакрытый);
            Map(x => x.КонкурсВЭлектроннойФорме, Domain.ReportFilters.КонкурсВЭлектроннойФорме);
            Map(x => x.АукционОткрытый, Domain.ReportFilters.АукционОткрытый);
            Map(x => x.АукционЗакрытый, Domain.ReportFilters.АукционЗакрытый);
            Map(x => x.АукционВЭлектроннойФорме, Domain.ReportFilters.АукционВЭлектроннойФорме);
            Map(x => x.ЕдинственныйПоставщик, Domain.ReportFilters.ЕдинственныйПоставщик);
            Map(x => x.ДругоеОткрытый, Domain.ReportFilters.ДругоеДля1Закупок(ПодтипРазмещения.Открытый));
            Map(x => x.ДругоеЗакрытый, Domain.ReportFilters.ДругоеДля1Закупок(ПодтипРазмещения.Закрытый));
            Map(x => x.ДругоеВЭлектроннойФорме, Domain.ReportFilters.ДругоеДля1ЗакупокВЭлектроннойФорме());
        }

        private void Map(Expression<Func<Форма1ЗакупкиСтрокаDataSource, decimal>> property, Domain.IItemFilter<Domain.Закупки.Закупка> itemFilter)
        {
            // The lambda serves only to name the target property. Its member name becomes the key
            // that CreateСтрока later writes through SetPropertyOrFieldValue, so renaming a row
            // property keeps the key in step with it.
            mapping.Add(ReflectionHelper.GetMemberInfo(property).Name, itemFilter);
        }

        /// <summary>
        /// Produces one report row: the passed getter decides what is counted or summed, and each
        /// mapping entry supplies the column filter. Example: for L101 on sheet 2 the
        /// КонкурсОткрытый cell is GetВсегоТорговИДругихЗакупок(ReportFilters.КонкурсОткрытый).
        /// Each getter therefore runs ten times per row, once per column.
        /// </summary>
        private Форма1ЗакупкиСтрокаDataSource CreateСтрока(Func<Domain.IItemFilter<Domain.Закупки.Закупка>, decimal> func)
        {
            var строка = new Форма1ЗакупкиСтрокаDataSource();
            foreach (var kvp in mapping)
            {
                // Writes by member name, so every key must match a property or field of the row
                // type. The getter's decimal result is stored as returned, with no rounding here.
                строка.SetPropertyOrFieldValue(kvp.Key, func(kvp.Value));
            }
            return строка;
        }

        public string TemplateFileName
        {
            // A relative path written with a backslash separator.
            get { return @"Отчеты\1-закупки.xlsx"; }
        }

        public ОбычныйОтчет CreateReport()
        {
            // A fresh report per call, so repeated calls do not accumulate sheets, and the
            // calculators are queried again each time.
            var отчет = new ОбычныйОтчет();
            // Sheets are appended in this fixed order. AddSheet5 depends on it, because it marks
            // Sheets.Last() and that is its own sheet only when nothing is appended after it.
            AddSheet1(отчет);
            AddSheet2(отчет);
            AddSheet3(отчет);
            AddSheet4(отчет);
            AddSheet5(отчет);
            return отчет;
        }

        private void AddSheet1(ОбычныйОтчет отчет)
        {
            // Header sheet with no grid, only the month up to which the period runs and the year.
            // Год % 100 keeps the last two digits, so a year ending in 07 yields 7 with no leading
            // zero. The cast to ЗакупкиCalculator throws InvalidCastException if the 223 view is
            // of another type.
            var лист = new ЛистОбычногоОтчета
            {
                Global = new ReflectionReportDataSource(new
                {
                    Месяц = итогиCalculator223.GetПоМесяцВключительно(),
                    Год = ((ЗакупкиCalculator)итогиCalculator223).Год % 100
                }),
                KeepFirstServiceColumn = true
            };
            // Added first, so it is sheet 1 of the report.
            отчет.Sheets.Add(лист);
        }

        private void AddSheet2(Mirivex.Excel.ОбычныйОтчет отчет)
        {
            var лист = new ЛистОбычногоОтчета();
            // Row codes L1xx are counts of procurements and contracts, L2xx are counts of bids,
            // and L3xx are sums. The sum getters call the calculator methods whose names end in
            // ВТысячах. Every getter on this sheet passes ОсобенностьЗакупки.Все.
            var dataSource = new Форма1ЗакупкиDataSource
                                 {
                                     L101 = CreateСтрока(GetВсегоТорговИДругихЗакупок),
                                     L102 = CreateСтрока(GetВсегоНесостоявшихсяЗакупок),
                                     L103 = CreateСтрока(GetВсегоТорговНеПривелиКЗаключениюДоговора),
                                     L104 = CreateСтрока(GetКоличествоЗаключенныхДоговоров),
                                     L105 = CreateСтрока(GetВсегоВнесеноИзмененийВДоговоры),
                                     L106 = CreateСтрока(GetВсегоРасторгнутоДоговоров),
                                     L107 = CreateСтрока(GetРасторгнутоДоговоровПоСоглашениюСторон),
                                     L108 = CreateСтрока(GetРасторгнутоДоговоровПоРешениюСуда),
                                     L109 = CreateСтрока(GetРасторгнутоДоговоровПоОдностороннемуОтказу),
                                     L201 = CreateСтрока(GetОбщееКоличествоЗаявок),
                                     L202 = CreateСтрока(GetНеДопущеноЗаявокКУчастию),
                                     L203 = CreateСтрока(GetОтозваноЗаявокУчастникамиЗакупки),
                                     L204 = CreateСтрока(GetКоличествоЗаявокУчастниковНеЯвившихсяНаАукционИДругиеСпособыЗакупки),
                                     L205 = CreateСтрока(GetКоличествоЗаявокВыигравшихТоргиИДругиеСпособыЗакупки),
                                     L301 = CreateСтрока(GetСуммарнаяНачальнаяЦенаЗакупок),
                                     L302 = CreateСтрока(GetСуммарнаяНачальнаяЦенаЗакупокКоторыеНесостоялись),
                                     L303 = CreateСтрока(GetСуммарнаяНачальнаяЦенаЗакупокКоторыеНесостоялисьИНеПривелиКДоговору),
                                     L304 = CreateСтрока(GetОбщаяСтоимостьЗаключенныхДоговоров),
                                     L306 = CreateСтрока(GetСуммаИзмененияСтоимостиЗаключенныхДоговоров),
                                     L307 = CreateСтрока(GetОбщаяСтоимостьРасторгнутыхДоговоров)
                                 };
            // All rows have already been computed by the initializer above, so every calculator
            // query for this sheet runs before the sheet is attached, not when the workbook is
            // written.
            лист.Global = new ReflectionReportDataSource(dataSource);
            лист.KeepFirstServiceColumn = true;
            отчет.Sheets.Add(лист);
        }

        /// <summary>
        /// L302: the same initial-price sum method as the first term of L301, but with
        /// ФильтрПроведенияЗакупки.Несостоялась, so only procurements that did not take place
        /// contribute. It pairs with the count in L102.
        /// </summary>
        private decimal GetСуммарнаяНачальнаяЦенаЗакупокКоторыеНесостоялись(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetСуммаНачальныхЦенЗакупокПроведенныхВОтчетныйПериодВТысячах(
                filter,
                ОсобенностьЗакупки.Все,
                ФильтрПроведенияЗакупки.Несостоялась);
        }

        /// <summary>
        /// L102: count companion of L302, with the identical feature and procurement filter, so the
        /// count and the sum are taken over the same selection.
        /// </summary>
        private decimal GetВсегоНесостоявшихсяЗакупок(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗакупокПроведенныхВОтчетномПериоде(
                filter,
                ОсобенностьЗакупки.Все,
                ФильтрПроведенияЗакупки.Несостоялась);
        }

        /// <summary>
        /// L307: sum of terminated contracts. null is passed as the second argument, the same value
        /// the total-terminations count L106 passes as its reason.
        /// </summary>
        private decimal GetОбщаяСтоимостьРасторгнутыхДоговоров(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetРасторгнутаяСуммаДоговоровРасторгнутыхЗаПериодВТысячах(filter, null);
        }

        /// <summary>
        /// L306: change in contract value over the period. The call takes only the column filter,
        /// with no feature, procurement or supplier argument, the same call shape as the change
        /// count in L105.
        /// </summary>
        private decimal GetСуммаИзмененияСтоимостиЗаключенныхДоговоров(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetСуммаИзмененияСтоимостиКонтрактовЗаОтчетныйПериодВТысячах(filter);
        }

        /// <summary>
        /// L304: initial prices of contracts concluded in the period, with the feature, procurement
        /// and supplier filters all at Все.
        /// </summary>
        private decimal GetОбщаяСтоимостьЗаключенныхДоговоров(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetСуммаНачальныхЦенКонтрактовЗаключенныхВОтчетномПериодеВТысячах(
                filter,
                ОсобенностьЗакупки.Все,
                ФильтрПроведенияЗакупки.Все,
                ФильтрПоставщиков.Все);
        }

        /// <summary>
        /// L303: narrower than L302, because it uses НесостоялсяДоговорНеЗаключенИНеБудет instead
        /// of Несостоялась.
        /// </summary>
        private decimal GetСуммарнаяНачальнаяЦенаЗакупокКоторыеНесостоялисьИНеПривелиКДоговору(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetСуммаНачальныхЦенЗакупокПроведенныхВОтчетныйПериодВТысячах(
                filter,
                ОсобенностьЗакупки.Все,
                ФильтрПроведенияЗакупки.НесостоялсяДоговорНеЗаключенИНеБудет);
        }

        /// <summary>
        /// L301 adds two calls. The first sums procurements conducted in the period with
        /// ФильтрПроведенияЗакупки.ДоговорЗаключенНеБудет. The second sums procurements that have a
        /// contract concluded in the period, with the procurement filter at Все. Example: 120.5
        /// thousand from the first and 480 from the second give 600.5 in the cell.
        /// </summary>
        private decimal GetСуммарнаяНачальнаяЦенаЗакупок(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetСуммаНачальныхЦенЗакупокПроведенныхВОтчетныйПериодВТысячах(
                       filter,
                       ОсобенностьЗакупки.Все,
                       ФильтрПроведенияЗакупки.ДоговорЗаключенНеБудет)
                   + итогиCalculator223.GetСуммаНачальныхЦенЗакупокИмеющихДоговорЗаключенныйВОтчетныйПериодВТысячах(
                       filter,
                       ОсобенностьЗакупки.Все,
                       ФильтрПроведенияЗакупки.Все);
        }

        /// <summary>
        /// L103: a count using the same procurement filter as the first term of L301,
        /// ДоговорЗаключенНеБудет.
        /// </summary>
        private decimal GetВсегоТорговНеПривелиКЗаключениюДоговора(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗакупокПроведенныхВОтчетномПериоде(
                filter,
                ОсобенностьЗакупки.Все,
                ФильтрПроведенияЗакупки.ДоговорЗаключенНеБудет)
                   ;
        }

        /// <summary>
        /// L205. The bid rows L201 to L205 call the same method and differ only in the ФильтрЗаявок
        /// argument: Все, Недопущенные, Отозванные, Неявившиеся and Победившие. Their procurement
        /// and supplier filters stay at Все.
        /// </summary>
        private decimal GetКоличествоЗаявокВыигравшихТоргиИДругиеСпособыЗакупки(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗаявокВЗакупкахПроведенныхВОтчетномПериоде(
               filter,
               ОсобенностьЗакупки.Все,
               ФильтрПроведенияЗакупки.Все,
               ФильтрПоставщиков.Все,
               ФильтрЗаявок.Победившие
               );
        }

        /// <summary>
        /// L204: bids whose participants did not appear (ФильтрЗаявок.Неявившиеся).
        /// </summary>
        private decimal GetКоличествоЗаявокУчастниковНеЯвившихсяНаАукционИДругиеСпособыЗакупки(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗаявокВЗакупкахПроведенныхВОтчетномПериоде(
                filter,
                ОсобенностьЗакупки.Все,
                ФильтрПроведенияЗакупки.Все,
                ФильтрПоставщиков.Все,
                ФильтрЗаявок.Неявившиеся
                );
        }

        /// <summary>
        /// L203: bids withdrawn by participants (ФильтрЗаявок.Отозванные).
        /// </summary>
        private decimal GetОтозваноЗаявокУчастникамиЗакупки(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗаявокВЗакупкахПроведенныхВОтчетномПериоде(
                filter,
                ОсобенностьЗакупки.Все,
                ФильтрПроведенияЗакупки.Все,
                ФильтрПоставщиков.Все,
                ФильтрЗаявок.Отозванные
                );
        }

        /// <summary>
        /// L202: bids not admitted (ФильтрЗаявок.Недопущенные).
        /// </summary>
        private decimal GetНеДопущеноЗаявокКУчастию(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗаявокВЗакупкахПроведенныхВОтчетномПериоде(
                filter,
                ОсобенностьЗакупки.Все,
                ФильтрПроведенияЗакупки.Все,
                ФильтрПоставщиков.Все,
                ФильтрЗаявок.Недопущенные
                );
        }

        /// <summary>
        /// L201: all bids. The other four bid rows narrow this same call by bid filter.
        /// </summary>
        private decimal GetОбщееКоличествоЗаявок(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗаявокВЗакупкахПроведенныхВОтчетномПериоде(
                filter,
                ОсобенностьЗакупки.Все,
                ФильтрПроведенияЗакупки.Все,
                ФильтрПоставщиков.Все,
                ФильтрЗаявок.Все
                ); 
        }

        /// <summary>
        /// L108: terminations with reason РешениеСуда.
        /// </summary>
        private decimal GetРасторгнутоДоговоровПоРешениюСуда(Domain.IItemFilter<Domain.Закупки.Закупка> arg)
        {
            return итогиCalculator223.
                GetКоличествоДоговоровРасторгнутыхВ0ВОтчетномПериоде(arg, ПричинаРасторжения.РешениеСуда);
        }

        /// <summary>
        /// L109 combines two reasons, the customer's and the supplier's unilateral refusal, as two
        /// separate calls added together. Example: 2 refused by the customer and 3 by the supplier
        /// give 5 in the cell.
        /// </summary>
        private decimal GetРасторгнутоДоговоровПоОдностороннемуОтказу(Domain.IItemFilter<Domain.Закупки.Закупка> arg)
        {
            return итогиCalculator223.
                       GetКоличествоДоговоровРасторгнутыхВ0ВОтчетномПериоде(
                           arg, ПричинаРасторжения.ОдностороннийОтказЗаказчика)
                   +
                   итогиCalculator223.
                       GetКоличествоДоговоровРасторгнутыхВ0ВОтчетномПериоде(
                           arg, ПричинаРасторжения.ОдностороннийОтказПоставщика);
        }

        /// <summary>
        /// L107: terminations with reason СоглашениеСторон.
        /// </summary>
        private decimal GetРасторгнутоДоговоровПоСоглашениюСторон(Domain.IItemFilter<Domain.Закупки.Закупка> arg)
        {
            return итогиCalculator223.
                GetКоличествоДоговоровРасторгнутыхВ0ВОтчетномПериоде(arg, ПричинаРасторжения.СоглашениеСторон);
        }

        /// <summary>
        /// L106: null as the reason, unlike L107 to L109, each of which names a reason.
        /// </summary>
        private decimal GetВсегоРасторгнутоДоговоров(Domain.IItemFilter<Domain.Закупки.Закупка> arg)
        {
            return итогиCalculator223.
                GetКоличествоДоговоровРасторгнутыхВ0ВОтчетномПериоде(arg, null);
        }

        /// <summary>
        /// L105: count of value changes in the period, the count counterpart of the L306 sum.
        /// </summary>
        private decimal GetВсегоВнесеноИзмененийВДоговоры(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоИзмененийСтоимостиКонтрактовЗаОтчетныйПериод(
                filter);
        }

        /// <summary>
        /// L104: contracts concluded in the period, with the feature, procurement and supplier
        /// filters all at Все.
        /// </summary>
        private decimal GetКоличествоЗаключенныхДоговоров(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return
                итогиCalculator223.GetКоличествоДоговоровЗаключенныхВОтчетномПериоде(
                    filter,
                    ОсобенностьЗакупки.Все,
                    ФильтрПроведенияЗакупки.Все,
                    ФильтрПоставщиков.Все);
        }

        /// <summary>
        /// L101: the base procurement count. L102 and L103 call the same method with a narrower
        /// procurement filter.
        /// </summary>
        private decimal GetВсегоТорговИДругихЗакупок(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗакупокПроведенныхВОтчетномПериоде(
                filter,
                ОсобенностьЗакупки.Все,
                ФильтрПроведенияЗакупки.Все);
        }

        private void AddSheet3(Mirivex.Excel.ОбычныйОтчет отчет)
        {
            // Rows pair general small-business figures (СМПиСОНО) with the innovative ones
            // (ИнновационнаяДляСМПиСОНО) under the same call shape: L101/L103, L102/L104,
            // L105/L106, L201/L202, L301/L303, L302/L304 and L305/L306.
            var лист = new ЛистОбычногоОтчета();
            // Small-business sheet. Its rows use
            // ОсобенностьЗакупки.СМПиСОНО or ОсобенностьЗакупки.ИнновационнаяДляСМПиСОНО.
            // Where a supplier filter is taken, L206, L207, L305 and L306 narrow it to
            // ВсеСубъектыМалогоПредпринимательства. L205 combines both supplier filters, and the
            // rest pass ФильтрПоставщиков.Все.
            var dataSource = new Форма1ЗакупкиDataSource
            {
                L101 = CreateСтрока(GetВсегоТорговИДругихЗакупокДляСМП),
                L102 = CreateСтрока(GetВсегоТорговИДругихЗакупокБезДоговоровДляСМП),
                L103 = CreateСтрока(GetПроведеноЗакупокИнновационнойПродукцииДляСМП),
                L104 = CreateСтрока(GetПроведеноЗакупокИнновационнойПродукцииБезДоговоровДляСМП),
                L105 = CreateСтрока(GetКоличествоЗаключенныхДоговоровДляСМП),
                L106 = CreateСтрока(GetКоличествоЗаключенныхДоговоровИнновационнойПродукцииДляСМП),
                L201 = CreateСтрока(GetОбщееКоличествоЗаявокСМП),
                L202 = CreateСтрока(GetОбщееКоличествоЗаявокИнновационнойПродукцииДляСМП),
                L203 = CreateСтрока(GetНеДопущеноЗаявокКУчастиюВСМП),
                L204 = CreateСтрока(GetДопущеноЗаявокКУчастиюИнновационнойПродукцииДляСМП),
                L205 = CreateСтрока(GetНеДопущеноЗаявокОтНеСМПКУчастиюВСМП),
                L206 = CreateСтрока(GetОтозваноЗаявокСМПВЗакупкахДляСМП),
                L207 = CreateСтрока(GetНеЯвилосьУчастниковСМПНаЗакупкиДляСМП),
                L208 = CreateСтрока(GetВыигравшиеЗаявкиСМП),
                L301 = CreateСтрока(GetСуммарнаяНачальнаяЦенаЗакупокСМП),
                L302 = CreateСтрока(GetСуммарнаяНачальнаяЦенаЗакупокКоторыеНеПривелиКДоговоруСМП),
                L303 = CreateСтрока(GetСуммарнаяНачальнаяЦенаЗакупокИнновационнойПродукцииДляСМП),
                L304 = CreateСтрока(GetСуммарнаяНачальнаяЦенаЗакупокИнновационнойПродукцииБезДоговоровДляСМП),
                L305 = CreateСтрока(GetОбщаяСтоимостьЗаключенныхДоговоровССубъектамиМалогоПредпринимательства),
                L306 = CreateСтрока(GetОбщаяСтоимостьЗаключенныхДоговоровИнновационнойПродукцииДляСМП)
            };
            // As on sheet 2, all queries for this sheet run while the initializer builds the rows,
            // before the sheet is attached.
            лист.Global = new ReflectionReportDataSource(dataSource);
            лист.KeepFirstServiceColumn = true;
            отчет.Sheets.Add(лист);
        }

        /// <summary>
        /// L204: admitted bids (ФильтрЗаявок.Допущенные) in innovative procurements. It is not the
        /// innovative counterpart of L203, which counts bids that were not admitted.
        /// </summary>
        private decimal GetДопущеноЗаявокКУчастиюИнновационнойПродукцииДляСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗаявокВЗакупкахПроведенныхВОтчетномПериоде(
                    filter,
                    ОсобенностьЗакупки.ИнновационнаяДляСМПиСОНО,
                    ФильтрПроведенияЗакупки.Все,
                    ФильтрПоставщиков.Все,
                    ФильтрЗаявок.Допущенные
                    );
        }

        /// <summary>
        /// L106: innovative counterpart of L105, with the supplier filter at Все.
        /// </summary>
        private decimal GetКоличествоЗаключенныхДоговоровИнновационнойПродукцииДляСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return
                итогиCalculator223.GetКоличествоДоговоровЗаключенныхВОтчетномПериоде(
                    filter,
                    ОсобенностьЗакупки.ИнновационнаяДляСМПиСОНО,
                    ФильтрПроведенияЗакупки.Все,
                    ФильтрПоставщиков.Все);
        }

        /// <summary>
        /// L104: innovative counterpart of L102, using the same procurement filter.
        /// </summary>
        private decimal GetПроведеноЗакупокИнновационнойПродукцииБезДоговоровДляСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            // C# names are case-sensitive, so ФильтрПроведенияЗакупки.ДоговорЗаключенНеБудет is a different
            // member from the БезЗаключенногоДоговора used by the sheet 2 getters. The two cannot
            // be swapped by editing the spelling.
            return итогиCalculator223.GetКоличествоЗакупокПроведенныхВОтчетномПериоде(
                    filter,
                    ОсобенностьЗакупки.ИнновационнаяДляСМПиСОНО,
                    ФильтрПроведенияЗакупки.ДоговорЗаключенНеБудет
                   );
        }

        /// <summary>
        /// L103: innovative counterpart of L101.
        /// </summary>
        private decimal GetПроведеноЗакупокИнновационнойПродукцииДляСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗакупокПроведенныхВОтчетномПериоде(
                                filter,
                                ОсобенностьЗакупки.ИнновационнаяДляСМПиСОНО,
                                ФильтрПроведенияЗакупки.Все);
        }

        /// <summary>
        /// L305: unlike the count in L105, it narrows suppliers to ФильтрПоставщиков.СМП, so only
        /// contracts whose supplier passes that filter are summed.
        /// </summary>
        private decimal GetОбщаяСтоимостьЗаключенныхДоговоровССубъектамиМалогоПредпринимательства(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetСуммаНачальныхЦенКонтрактовЗаключенныхВОтчетномПериодеВТысячах(filter,
                ОсобенностьЗакупки.СМПиСОНО, ФильтрПроведенияЗакупки.Все,
                ФильтрПоставщиков.СМП);
        }

        /// <summary>
        /// L306: innovative counterpart of L305, also restricted to ФильтрПоставщиков.СМП.
        /// </summary>
        private decimal GetОбщаяСтоимостьЗаключенныхДоговоровИнновационнойПродукцииДляСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetСуммаНачальныхЦенКонтрактовЗаключенныхВОтчетномПериодеВТысячах(filter,
                ОсобенностьЗакупки.ИнновационнаяДляСМПиСОНО, ФильтрПроведенияЗакупки.Все,
                ФильтрПоставщиков.СМП);
        }

        /// <summary>
        /// L302: a single call, unlike L301, which also adds procurements with a contract concluded
        /// in the period.
        /// </summary>
        private decimal GetСуммарнаяНачальнаяЦенаЗакупокКоторыеНеПривелиКДоговоруСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetСуммаНачальныхЦенЗакупокПроведенныхВОтчетныйПериодВТысячах(filter,
                ОсобенностьЗакупки.СМПиСОНО, ФильтрПроведенияЗакупки.ДоговорЗаключенНеБудет);
        }

        /// <summary>
        /// L304: innovative counterpart of L302.
        /// </summary>
        private decimal GetСуммарнаяНачальнаяЦенаЗакупокИнновационнойПродукцииБезДоговоровДляСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetСуммаНачальныхЦенЗакупокПроведенныхВОтчетныйПериодВТысячах(filter,
                ОсобенностьЗакупки.ИнновационнаяДляСМПиСОНО, ФильтрПроведенияЗакупки.ДоговорЗаключенНеБудет);
        }

        /// <summary>
        /// Same two-part sum as GetСуммарнаяНачальнаяЦенаЗакупок, restricted to
        /// ОсобенностьЗакупки.ИнновационнаяДляСМПиСОНО.
        /// </summary>
        private decimal GetСуммарнаяНачальнаяЦенаЗакупокИнновационнойПродукцииДляСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetСуммаНачальныхЦенЗакупокПроведенныхВОтчетныйПериодВТысячах(
                       filter,
                       ОсобенностьЗакупки.ИнновационнаяДляСМПиСОНО,
                       ФильтрПроведенияЗакупки.ДоговорЗаключенНеБудет)
                    + итогиCalculator223.GetСуммаНачальныхЦенЗакупокИмеющихДоговорЗаключенныйВОтчетныйПериодВТысячах(
                        filter,
                        ОсобенностьЗакупки.ИнновационнаяДляСМПиСОНО,
                        ФильтрПроведенияЗакупки.Все);
        }

        /// <summary>
        /// Same two-part sum as GetСуммарнаяНачальнаяЦенаЗакупок, restricted to
        /// ОсобенностьЗакупки.СМПиСОНО. Example: 300 + 900 = 1 200.
        /// </summary>
        private decimal GetСуммарнаяНачальнаяЦенаЗакупокСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetСуммаНачальныхЦенЗакупокПроведенныхВОтчетныйПериодВТысячах(
                       filter,
                       ОсобенностьЗакупки.СМПиСОНО,
                       ФильтрПроведенияЗакупки.ДоговорЗаключенНеБудет)
                   + итогиCalculator223.GetСуммаНачальныхЦенЗакупокИмеющихДоговорЗаключенныйВОтчетныйПериодВТысячах(
                       filter,
                       ОсобенностьЗакупки.СМПиСОНО,
                       ФильтрПроведенияЗакупки.Все);
        }

        /// <summary>
        /// L208: winning bids with the supplier filter at Все, so winners from any supplier in
        /// small-business procurements count. L206 and L207 narrow to СМП instead.
        /// </summary>
        private decimal GetВыигравшиеЗаявкиСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗаявокВЗакупкахПроведенныхВОтчетномПериоде(
                       filter,
                       ОсобенностьЗакупки.СМПиСОНО,
                       ФильтрПроведенияЗакупки.Все,
                       ФильтрПоставщиков.Все,
                       ФильтрЗаявок.Победившие);
        }

        /// <summary>
        /// L207: no-show bids, limited to suppliers that pass ФильтрПоставщиков.СМП.
        /// </summary>
        private decimal GetНеЯвилосьУчастниковСМПНаЗакупкиДляСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗаявокВЗакупкахПроведенныхВОтчетномПериоде(
                       filter,
                       ОсобенностьЗакупки.СМПиСОНО,
                       ФильтрПроведенияЗакупки.Все,
                       ФильтрПоставщиков.СМП,
                       ФильтрЗаявок.Неявившиеся);
        }

        /// <summary>
        /// L206: withdrawn bids, limited to suppliers that pass ФильтрПоставщиков.СМП.
        /// </summary>
        private decimal GetОтозваноЗаявокСМПВЗакупкахДляСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗаявокВЗакупкахПроведенныхВОтчетномПериоде(
                       filter,
                       ОсобенностьЗакупки.СМПиСОНО,
                       ФильтрПроведенияЗакупки.Все,
                       ФильтрПоставщиков.СМП,
                       ФильтрЗаявок.Отозванные);
        }

        /// <summary>
        /// Derived count: bids not admitted in small-business procurements minus the not-admitted
        /// bids that came from small-business suppliers, leaving bids from other suppliers. Both
        /// calls use the same row filter and
        /// ОсобенностьЗакупки.СМПиСОНО, and differ only in the supplier
        /// filter. Example: 7 not admitted in total, 5 of them from small businesses, gives 2. The
        /// result stays non-negative only while the supplier-filtered count is part of the full
        /// one.
        /// </summary>
        private decimal GetНеДопущеноЗаявокОтНеСМПКУчастиюВСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return GetНеДопущеноЗаявокКУчастиюВСМП(filter) - GetНеДопущенныеСМПВЗакупкахСМП(filter);
        }

        /// <summary>
        /// Serves L203 directly and is also the minuend of L205, so the L203 query for each column
        /// runs again inside L205.
        /// </summary>
        private decimal GetНеДопущеноЗаявокКУчастиюВСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗаявокВЗакупкахПроведенныхВОтчетномПериоде(
                       filter,
                       ОсобенностьЗакупки.СМПиСОНО,
                       ФильтрПроведенияЗакупки.Все,
                       ФильтрПоставщиков.Все,
                       ФильтрЗаявок.Недопущенные);
        }

        /// <summary>
        /// Used only as the subtrahend of L205; no row shows it on its own.
        /// </summary>
        private decimal GetНеДопущенныеСМПВЗакупкахСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗаявокВЗакупкахПроведенныхВОтчетномПериоде(
                       filter,
                       ОсобенностьЗакупки.СМПиСОНО,
                       ФильтрПроведенияЗакупки.Все,
                       ФильтрПоставщиков.СМП,
                       ФильтрЗаявок.Недопущенные);
        }

        /// <summary>
        /// L202: innovative counterpart of L201, counting all bids.
        /// </summary>
        private decimal GetОбщееКоличествоЗаявокИнновационнойПродукцииДляСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗаявокВЗакупкахПроведенныхВОтчетномПериоде(
                       filter,
                       ОсобенностьЗакупки.ИнновационнаяДляСМПиСОНО,
                       ФильтрПроведенияЗакупки.Все,
                       ФильтрПоставщиков.Все,
                       ФильтрЗаявок.Все
                   );
        }

        /// <summary>
        /// L201: all bids in small-business procurements, from any supplier.
        /// </summary>
        private decimal GetОбщееКоличествоЗаявокСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗаявокВЗакупкахПроведенныхВОтчетномПериоде(
                       filter,
                       ОсобенностьЗакупки.СМПиСОНО,
                       ФильтрПроведенияЗакупки.Все,
                       ФильтрПоставщиков.Все,
                       ФильтрЗаявок.Все);
        }

        /// <summary>
        /// L105: contracts concluded in small-business procurements, with the supplier filter at
        /// Все, unlike the L305 sum.
        /// </summary>
        private decimal GetКоличествоЗаключенныхДоговоровДляСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return
                итогиCalculator223.GetКоличествоДоговоровЗаключенныхВОтчетномПериоде(
                    filter,
                    ОсобенностьЗакупки.СМПиСОНО,
                    ФильтрПроведенияЗакупки.Все,
                    ФильтрПоставщиков.Все);
        }

        /// <summary>
        /// L102: small-business procurements selected by ДоговорЗаключенНеБудет, the same
        /// procurement filter as L103 on sheet 2.
        /// </summary>
        private decimal GetВсегоТорговИДругихЗакупокБезДоговоровДляСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗакупокПроведенныхВОтчетномПериоде(
                       filter,
                       ОсобенностьЗакупки.СМПиСОНО,
                       ФильтрПроведенияЗакупки.ДоговорЗаключенНеБудет);
        }

        /// <summary>
        /// L101: all small-business procurements conducted in the period.
        /// </summary>
        private decimal GetВсегоТорговИДругихЗакупокДляСМП(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗакупокПроведенныхВОтчетномПериоде(
                       filter,
                       ОсобенностьЗакупки.СМПиСОНО,
                       ФильтрПроведенияЗакупки.Все);
        }

        private void AddSheet4(Mirivex.Excel.ОбычныйОтчет отчет)
        {
            // Unlike sheet 3, no getter here narrows suppliers: each one passes
            // ФильтрПоставщиков.Все or takes no supplier argument at all.
            var лист = new ЛистОбычногоОтчета();
            // Domestic-priority sheet. Every row passes
            // ОсобенностьЗакупки.СПриоритетомТоварамРоссийскогоПроисхождения. L103, L203 and L303 use
            // dedicated domestic-goods calculator methods instead of the general count and sum
            // methods.
            var dataSource = new Форма1ЗакупкиDataSource
            {
                L101 = CreateСтрока(GetВсегоТорговИДругихЗакупокСПриоритетомДляРоссийскихТоваров),
                L102 = CreateСтрока(GetВсегоТорговИДругихЗакупокСПриоритетомДляРоссийскихТоваровСДоговором),
                L103 = CreateСтрока(GetКоличествоДоговоровНаПоставкуРоссийскихТоваров),
                L201 = CreateСтрока(GetОбщееКоличествоЗаявокНаТоргиСПриоритетомДляРоссийскихТоваров),
                L202 = CreateСтрока(GetОбщееКоличествоВыигравшихЗаявокНаТоргиСПриоритетомДляРоссийскихТоваров),
                L203 = CreateСтрока(GetОбщееКоличествоВыигравшихЗаявокНаПоставкуРоссийскихТоваровНаТоргиСПриоритетомДляРоссийскихТоваров),
                L301 = CreateСтрока(GetСуммарнаяНачальнаяЦенаЗакупокСПриоритетомДляРоссийскихТоваров),
                L302 = CreateСтрока(GetОбщаяСтоимостьЗаключенныхДоговоровСПриоритетомДляРоссийскихТоваров),
                L303 = CreateСтрока(GetОбщаяСтоимостьЗаключенныхДоговоровНаПоставкуРоссийскихТоваровИУслуг)
            };
            лист.Global = new ReflectionReportDataSource(dataSource);
            лист.KeepFirstServiceColumn = true;
            отчет.Sheets.Add(лист);
        }

        /// <summary>
        /// L303: the dedicated domestic-goods contract sum, which takes only the column filter and
        /// the feature, with no procurement or supplier filter.
        /// </summary>
        private decimal GetОбщаяСтоимостьЗаключенныхДоговоровНаПоставкуРоссийскихТоваровИУслуг(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetСуммаНачальныхЦенКонтрактовЗаключенныхНаПоставкиРоссийскихТоваровИУслугВОтчетномПериоде(
                    filter,
                    ОсобенностьЗакупки.СПриоритетомТоварамРоссийскогоПроисхождения
                    );
        }

        /// <summary>
        /// L302: the same general contract sum as L304 on sheet 2, restricted to the
        /// domestic-priority feature.
        /// </summary>
        private decimal GetОбщаяСтоимостьЗаключенныхДоговоровСПриоритетомДляРоссийскихТоваров(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetСуммаНачальныхЦенКонтрактовЗаключенныхВОтчетномПериодеВТысячах(
                    filter,
                    ОсобенностьЗакупки.СПриоритетомТоварамРоссийскогоПроисхождения,
                    ФильтрПроведенияЗакупки.Все,
                    ФильтрПоставщиков.Все
                    );
        }

        /// <summary>
        /// L301 has three terms. The first and last match the two-part sum of L301 on sheet 2. The
        /// middle term adds procurements selected by
        /// ДоговорБудетЗаключенСЕдинственнойДопущеннойЗаявкой. Example: 10 + 4 + 20 gives 34
        /// thousand.
        /// </summary>
        private decimal GetСуммарнаяНачальнаяЦенаЗакупокСПриоритетомДляРоссийскихТоваров(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetСуммаНачальныхЦенЗакупокПроведенныхВОтчетныйПериодВТысячах(
                           filter,
                           ОсобенностьЗакупки.СПриоритетомТоварамРоссийскогоПроисхождения,
                           ФильтрПроведенияЗакупки.ДоговорЗаключенНеБудет
                       )
                    +
                    итогиCalculator223.GetСуммаНачальныхЦенЗакупокПроведенныхВОтчетныйПериодВТысячах(
                           filter,
                           ОсобенностьЗакупки.СПриоритетомТоварамРоссийскогоПроисхождения,
                           ФильтрПроведенияЗакупки.ДоговорБудетЗаключенСЕдинственнойДопущеннойЗаявкой
                       )
                    +
                    итогиCalculator223.GetСуммаНачальныхЦенЗакупокИмеющихДоговорЗаключенныйВОтчетныйПериодВТысячах(
                       filter,
                       ОсобенностьЗакупки.СПриоритетомТоварамРоссийскогоПроисхождения,
                       ФильтрПроведенияЗакупки.Все
                       );
        }

        /// <summary>
        /// L203: the dedicated domestic-goods bid count with Победившие, taking no procurement or
        /// supplier filter, set beside the general winner count in L202.
        /// </summary>
        private decimal GetОбщееКоличествоВыигравшихЗаявокНаПоставкуРоссийскихТоваровНаТоргиСПриоритетомДляРоссийскихТоваров(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗаявокНаПоставкуРоссийскихТоваров(
                       filter,
                       ОсобенностьЗакупки.СПриоритетомТоварамРоссийскогоПроисхождения,
                       ФильтрЗаявок.Победившие
                       );
        }

        /// <summary>
        /// L202: winning bids through the general bid-count method.
        /// </summary>
        private decimal GetОбщееКоличествоВыигравшихЗаявокНаТоргиСПриоритетомДляРоссийскихТоваров(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗаявокВЗакупкахПроведенныхВОтчетномПериоде(
                       filter,
                       ОсобенностьЗакупки.СПриоритетомТоварамРоссийскогоПроисхождения,
                       ФильтрПроведенияЗакупки.Все,
                       ФильтрПоставщиков.Все,
                       ФильтрЗаявок.Победившие
                       );
        }

        /// <summary>
        /// L201: all bids in domestic-priority procurements.
        /// </summary>
        private decimal GetОбщееКоличествоЗаявокНаТоргиСПриоритетомДляРоссийскихТоваров(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗаявокВЗакупкахПроведенныхВОтчетномПериоде(
                          filter,
                          ОсобенностьЗакупки.СПриоритетомТоварамРоссийскогоПроисхождения,
                          ФильтрПроведенияЗакупки.Все,
                          ФильтрПоставщиков.Все,
                          ФильтрЗаявок.Все
                      );
        }

        /// <summary>
        /// L103: the dedicated domestic-goods contract count, taking only the column filter and the
        /// feature.
        /// </summary>
        private decimal GetКоличествоДоговоровНаПоставкуРоссийскихТоваров(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
           return итогиCalculator223.GetКоличествоДоговоровНаПоставкуРоссийскихТоваров(
                   filter,
                   ОсобенностьЗакупки.СПриоритетомТоварамРоссийскогоПроисхождения);
        }

        /// <summary>
        /// Counted as contracts concluded in the period. This is the same query as L104 on sheet 2,
        /// with the domestic-priority feature instead of ОсобенностьЗакупки.Все.
        /// </summary>
        private decimal GetВсегоТорговИДругихЗакупокСПриоритетомДляРоссийскихТоваровСДоговором(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return
                итогиCalculator223.GetКоличествоДоговоровЗаключенныхВОтчетномПериоде(
                    filter,
                    ОсобенностьЗакупки.СПриоритетомТоварамРоссийскогоПроисхождения,
                    ФильтрПроведенияЗакупки.Все,
                    ФильтрПоставщиков.Все);
        }

        /// <summary>
        /// L101: all domestic-priority procurements conducted in the period.
        /// </summary>
        private decimal GetВсегоТорговИДругихЗакупокСПриоритетомДляРоссийскихТоваров(Domain.IItemFilter<Domain.Закупки.Закупка> filter)
        {
            return итогиCalculator223.GetКоличествоЗакупокПроведенныхВОтчетномПериоде(
                                filter,
                                ОсобенностьЗакупки.СПриоритетомТоварамРоссийскогоПроисхождения,
                                ФильтрПроведенияЗакупки.Все);
        }

        private void AddSheet5(Mirivex.Excel.ОбычныйОтчет отчет)
        {
            // A separate quarterly service instance builds this sheet; apart from the calculator
            // view and customer passed to it, it shares no fields with this service.
            var service = new КвартальныйОтчетService();
            // The base calculator, not the 223 view, is narrowed here to ПП615 and ПП1352, which
            // is why Init keeps baseИтогиCalculator.
            service.Init(baseИтогиCalculator.ФильтрПоЗакону(Закон.ПП615, Закон.ПП1352), заказчик);
            // Adds the quarterly sheet to this same report object rather than to a new report.
            service.AddSheet2(отчет);
            // The sheet is created inside the other service, so its flag is set afterwards. Last()
            // finds it only because nothing is appended between AddSheet2 and this line, and
            // AddSheet5 runs last in CreateReport.
            отчет.Sheets.Last().KeepFirstServiceColumn = true;
        }
    }
}
