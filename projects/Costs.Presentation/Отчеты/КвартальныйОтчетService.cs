/*
 * Builds a three-sheet quarterly procurement report from an ИтогиCalculator and an optional
 * Заказчик. The constructor fills a map from column names of Форма1КонтрактыСтрокаDataSource to
 * procurement-method filters. Each report row is produced by CreateСтрока, which runs one
 * per-filter function for every map entry and writes each result into the matching column by
 * reflection. Init must be called before CreateReport or AddSheet2, because every sheet builder
 * reads итогиCалculator. Counts are stored as they are, while money rows are divided by 1000,
 * either here or inside calculator methods whose names end in ВТысячах.
 */
namespace Costs.Presentation.Отчеты
{
    using System;    
    using System.Linq;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using Costs.Domain;
    using Costs.Domain.Caculators;
    using Costs.Domain.Закупки;
    using Costs.Domain.Справочники;
    using Mirivex.Clr;
    using Costs.Domain.Контракты;
    using Mirivex.Excel;

    /// <summary>
    /// Report service for the "1-контракты" workbook. An instance keeps the column map for its
    /// whole life, and Init supplies the data it reports on.
    /// </summary>
    public class КвартальныйОтчетService : IЗакупкиReportService
    {
        /// <summary>
        /// Keys are property names of Форма1КонтрактыСтрокаDataSource, and values are the filters
        /// that decide which procurements count toward that column. Dictionary.Add throws on a
        /// repeated key, so mapping one property twice would make the constructor throw.
        /// </summary>
        readonly Dictionary<string, IItemFilter<Закупка>> mapping = new Dictionary<string, IItemFilter<Закупка>>();
        /// <summary>
        /// Source of every figure in the report. It stays null until Init runs, and the sheet
        /// builders dereference it without a check.
        /// </summary>
        ИтогиCalculator итогиCalculator;
        /// <summary>
        /// May stay null; CreateSheet2DataSource then writes an empty organisation name.
        /// </summary>
        Заказчик заказчик;

        public КвартальныйОтчетService()
        {
            // The map is built once per instance and shared by every row of every sheet. Only Init
            // needs to change between reports.
            CreateRowMapping();
        }

        /// <summary>
        /// Replaces the calculator and customer. The map does not depend on them, so one instance
        /// can be re-initialised and reused for another period or customer.
        /// </summary>
        public void Init(ИтогиCalculator calculator, Заказчик aЗаказчик)
        {
            итогиCalculator = calculator;
            заказчик = aЗаказчик;
        }

        public string TemplateFileName
        {
            // A fixed relative path written with a Windows-style separator. Resolving it against a
            // base folder is left to the caller.
            get { return @"Отчеты\1-контракты.xlsx"; }
        }

        void CreateRowMapping()
        {
            Map(x => x.КонкурсОткрытый, ReportFilters.And(ReportFilters.КонкурсОткрытый, ReportFilters.НеПовторнаяЗакупка));
            // КонкурсОткрытыйЛюбой is used here instead of КонкурсОткрытый, so this one column
            // gathers repeat procurements from every open-competition variant.
            Map(x => x.КонкурсОткрытыйПовторный, ReportFilters.And(ReportFilters.КонкурсОткрытыйЛюбой, ReportFilters.ПовторнаяЗакупка));
            Map(x => x.КонкурсОткрытыйДвухэтапный, ReportFilters.And(ReportFilters.КонкурсОткрытыйДвухэтапный, ReportFilters.НеПовторнаяЗакупка));
            Map(x => x.КонкурсОткрытыйСОграниченнымУчастием, ReportFilters.And(ReportFilters.КонкурсОткрытыйСОграниченнымУчастием, ReportFilters.НеПовторнаяЗакупка));
            // Closed competitions and the remaining methods are mapped without a repeat condition,
            // so repeat procurements of these kinds stay in their own columns.
            Map(x => x.КонкурсЗакрытый, ReportFilters.КонкурсЗакрытый);
            Map(x => x.КонкурсЗакрытыйДвухэтапный, ReportFilters.КонкурсЗакрытыйДвухэтапный);
            Map(x => x.КонкурсЗакрытыйСОграниченнымУчастием, ReportFilters.КонкурсЗакрытыйСОграниченнымУчастием);
            Map(x => x.АукционЗакрытый, ReportFilters.АукционЗакрытый);
            Map(x => x.АукционВЭлектроннойФорме, ReportFilters.АукционВЭлектроннойФорме);
            Map(x => x.ЗапросКотировок, ReportFilters.ЗапросКотировок);
            Map(x => x.ЗапросПредложений, ReportFilters.ЗапросПредложений);
            // Sole-supplier purchases are split into two columns: those excluding small-volume
            // ones, and small-volume ones on the next line.
            Map(x => x.ЕдинственныйПоставщикКромеМалогоОбъёма, ReportFilters.ЕдинственныйПоставщикКромеМалогоОбъёма);
            Map(x => x.МалыйОбъём, ReportFilters.МалыйОбъем);
        }
        
        /// <summary>
        /// The expression is used only to read the name of the member it selects, and only that
        /// name is stored. Renaming a row property therefore keeps the map in step, as long as the
        /// lambda selects a plain property or field.
        /// </summary>
        void Map(Expression<Func<Форма1КонтрактыСтрокаDataSource, decimal>> property, IItemFilter<Закупка> itemFilter)
        {
            mapping.Add(ReflectionHelper.GetMemberInfo(property).Name, itemFilter);
        }

        /// <summary>
        /// Calls func once per map entry, passing that entry's filter, so each row triggers 13
        /// separate calculator queries. Count() results are int and convert implicitly to the
        /// decimal the delegate returns.
        /// </summary>
        Форма1КонтрактыСтрокаDataSource CreateСтрока(Func<IItemFilter<Закупка>, decimal> func)
        {
            var result = new Форма1КонтрактыСтрокаDataSource();
            foreach (var kv in mapping)
                ReflectionHelper.SetPropertyOrFieldValue(result, kv.Key, func(kv.Value));

            return result;
        }

        /// <summary>
        /// Appends the three data sheets in the order 2, 3, 4. Any code that relies on sheet
        /// positions depends on this order.
        /// </summary>
        public ОбычныйОтчет CreateReport()
        {
            var result = new ОбычныйОтчет();            
            AddSheet(result, CreateSheet2DataSource());
            AddSheet(result, CreateSheet3DataSource());
            AddSheet(result, CreateSheet4DataSource());
            return result;
        }

        /// <summary>
        /// Adds only the main contracts sheet to a report the caller already owns, so it can be
        /// combined with sheets from elsewhere.
        /// </summary>
        public void AddSheet2(ОбычныйОтчет отчет)
        {
            AddSheet(отчет, CreateSheet2DataSource());
        }

        private void AddSheet(ОбычныйОтчет отчет, object dataSource)
        {
            var sheet = new ЛистОбычногоОтчета();            
            // A data source that already implements IReportDataSource is used as is. Any other
            // object, such as the Форма1КонтрактыDataSource instances built below, is wrapped in
            // ReflectionReportDataSource.
            sheet.Global = dataSource as IReportDataSource ?? new ReflectionReportDataSource(dataSource);
            отчет.Sheets.Add(sheet);
        }

        /// <summary>
        /// Starting point of most row lambdas. It narrows the calculator's procurements to one
        /// column's method filter before the row-specific conditions are added.
        /// </summary>
        ЗакупкиCalculator Закупки(IItemFilter<Закупка> способРазмещения)
        {
            return итогиCalculator.Закупки.Filter(способРазмещения);
        }

        /// <summary>
        /// Main sheet. Rows L1xx count procurements and contracts, rows L2xx count bids, and rows
        /// L3xx are money totals in thousands.
        /// </summary>
        object CreateSheet2DataSource()
        {
            var result = new Форма1КонтрактыDataSource();
            result.НаименованиеОрганизации = заказчик != null ? заказчик.Наименование : string.Empty;

            // The quarter number and year from the calculator fill the {0} and {1} slots. When
            // СНачалаГода is set, the cumulative-from-year-start wording is used instead.
            if(итогиCalculator.СНачалаГода)
            {
                result.Заголовок = string.Format("отчета об осуществлении закупок за {0} квартал {1} года (нарастающим итогом с начала года)", итогиCalculator.ВключительноПоКвартал, итогиCalculator.Год);
            }
            else
            {
                result.Заголовок = string.Format("отчета об осуществлении закупок за {0} квартал {1} года", итогиCalculator.ВключительноПоКвартал, итогиCalculator.Год);
            }
            // Counts procurements of this column's method that were conducted in the reporting
            // period.
            result.L101 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Count());
            // Unlike the other rows, this one starts from procurements published in the period. It
            // then keeps only those whose planning says they are placed in the unified information
            // system.
            result.L102 = CreateСтрока(filter => Закупки(filter).ОпубликованыВОтчетномПериоде.Filter(x => x.ПланированиеЗакупки.РазмещаетсяВЕдинойИнформационнойСистеме).Count());
            result.L103 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.СтатусПроведения(ФильтрПроведенияЗакупки.Несостоялась).Count());
            result.L104 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.СтатусПроведения(ФильтрПроведенияЗакупки.Отменена).Count());
            result.L105 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.СтатусПроведения(ФильтрПроведенияЗакупки.ДоговорЗаключенНеБудетПоПричинеУклоненияИлиОтказа).Count());
            // A second method filter is applied on top of the column's own, so each cell counts
            // procurements that satisfy both.
            result.L106 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(ReportFilters.МалыйОбъем).Count());
            result.L107 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(ReportFilters.ЕдинственныйПоставщикКромеМалогоОбъёма).Count());
            result.L108 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(ReportFilters.ЕдинственныйПоставщикКромеМалогоОбъёма).СтатусПроведения(ФильтрПроведенияЗакупки.Несостоялась).Count());
            result.L109 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(ReportFilters.ЕдинственныйПоставщикКромеМалогоОбъёма).СтатусПроведения(ФильтрПроведенияЗакупки.Отменена).Count());
            // Counts contracts concluded in the period for the column's procurements. There is no
            // ПроведеныВОтчетномПериоде step, so a contract from a procurement conducted earlier
            // still counts.
            result.L110 = CreateСтрока(filter => Закупки(filter).Контракты.ЗаключенВОтчетномПериоде.Count());
            result.L111 = CreateСтрока(filter => Закупки(filter).СтатусПроведения(ФильтрПроведенияЗакупки.Несостоялась).Контракты.ЗаключенВОтчетномПериоде.Count());
            result.L112 = null;
            result.L113 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(ReportFilters.МалыйОбъем).Контракты.ЗаключенВОтчетномПериоде.Count());
            result.L114 = CreateСтрока(filter => Закупки(filter).ОсобенностьЗакупки(ОсобенностьЗакупки.УчастиеВСовместных).СтатусПроведения(ФильтрПроведенияЗакупки.Состоялась).Контракты.ЗаключенВОтчетномПериоде.Count());
            result.L115 = CreateСтрока(filter => Закупки(filter).ОсобенностьЗакупки(ОсобенностьЗакупки.УчастиеВСовместных).СтатусПроведения(ФильтрПроведенияЗакупки.Несостоялась).Контракты.ЗаключенВОтчетномПериоде.Count());
            result.L116 = CreateСтрока(filter => Закупки(filter).Контракты.ЗаключенВОтчетномПериоде.СтранаПоставщика(ГосударствоПоставщика.РоссийскаяФедерация).Count());
            result.L117 = CreateСтрока(filter => Закупки(filter).Контракты.ЗаключенВОтчетномПериоде.Поставщик(ФильтрПоставщиков.Тюрьма).Count());
            result.L118 = CreateСтрока(filter => Закупки(filter).Контракты.ЗаключенВОтчетномПериоде.Поставщик(ФильтрПоставщиков.Инвалиды).Count());
            result.L119 = CreateСтрока(filter => Закупки(filter).Контракты.ЗаключенВОтчетномПериоде.СтранаПоставщика(ГосударствоПоставщика.РеспубликаБеларусь).Count());
            result.L120 = CreateСтрока(filter => Закупки(filter).Контракты.ЗаключенВОтчетномПериоде.СтранаПоставщика(ГосударствоПоставщика.РеспубликаКазахстан).Count());
            // Reads a ready-made count of contract changes in the period instead of calling
            // Count() on a collection.
            result.L121 = CreateСтрока(filter => Закупки(filter).Контракты.КоличествоИзмененийЗаОтчетныйПериод);
            result.L122 = CreateСтрока(filter => Закупки(filter).Контракты.РасторгнутВОтчетномПериоде.Count());
            result.L123 = CreateСтрока(filter => Закупки(filter).Контракты.РасторгнутВОтчетномПериоде.ПричинаРасторжения(ПричинаРасторжения.СоглашениеСторон).Count());
            result.L124 = CreateСтрока(filter => Закупки(filter).Контракты.РасторгнутВОтчетномПериоде.ПричинаРасторжения(ПричинаРасторжения.ОдностороннийОтказЗаказчика).Count());
            result.L125 = CreateСтрока(filter => Закупки(filter).Контракты.РасторгнутВОтчетномПериоде.ПричинаРасторжения(ПричинаРасторжения.ОдностороннийОтказПоставщика).Count());
            result.L126 = CreateСтрока(filter => Закупки(filter).Контракты.РасторгнутВОтчетномПериоде.ПричинаРасторжения(ПричинаРасторжения.РешениеСуда).Count());
            result.L127 = null;
            result.L128 = null;

            // Section 2 counts bids (Заявки) submitted in procurements conducted in the period,
            // mirroring the procurement filters of section 1.
            result.L201 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Заявки.Count());
            result.L202 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(x => x.ПланированиеЗакупки.РазмещаетсяВЕдинойИнформационнойСистеме).Заявки.Count());
            result.L203 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.СтатусПроведения(ФильтрПроведенияЗакупки.Несостоялась).Заявки.Count());
            result.L204 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(ReportFilters.МалыйОбъем).Заявки.Count());
            // Calls КоличествоЗаявокСЗаниженнойЦеной with no status argument. Row L217 calls it
            // with a status argument.
            result.L205 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.КоличествоЗаявокСЗаниженнойЦеной());
            result.L206 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(ReportFilters.ЕдинственныйПоставщикКромеМалогоОбъёма).Заявки.Count());
            result.L207 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(ReportFilters.ЕдинственныйПоставщикКромеМалогоОбъёма).СтатусПроведения(ФильтрПроведенияЗакупки.Несостоялась).Заявки.Count());
            result.L208 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Заявки.СтранаПоставщика(ГосударствоПоставщика.РоссийскаяФедерация).Count());
            result.L209 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Заявки.ОтПоставщика(ФильтрПоставщиков.Тюрьма).Count());
            result.L210 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Заявки.ОтПоставщика(ФильтрПоставщиков.Инвалиды).Count());
            result.L211 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Заявки.ФильтрПоСтатусу(ФильтрЗаявок.Недопущенные).Count());
            result.L212 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Заявки.ФильтрПоСтатусу(ФильтрЗаявок.Отозванные).Count());
            result.L213 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Заявки.ФильтрПоСтатусу(ФильтрЗаявок.Допущенные).Count());
            result.L214 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Заявки.ФильтрПоСтатусу(ФильтрЗаявок.Отозванные).Count());
            result.L215 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Заявки.ФильтрПоСтатусу(ФильтрЗаявок.Допущенные, ФильтрЗаявок.Допущенные).Count());
            // Winner rows L216–L221 call named methods. Each adds the winning bids to the admitted
            // bids of procurements with status ДоговорЗаключенНеБудетПоПричинеУклонения.
            result.L216 = CreateСтрока(GetОбщееКоличествоПобедившихЗаявок);
            result.L217 = CreateСтрока(GetОбщееКоличествоПобедившихЗаявокПредложившихЗаниженнуюЦену);
            result.L218 = null;
            result.L219 = CreateСтрока(GetОбщееКоличествоПобедившихЗаявокОтечественныхУчастников);
            result.L220 = CreateСтрока(GetОбщееКоличествоПобедившихЗаявокУИС);
            result.L221 = CreateСтрока(GetОбщееКоличествоПобедившихЗаявокИнвалидов);
            result.L222 = null;

            {
                // Section 3 holds money totals in thousands. The inner braces only group these
                // assignments and do not change scope or behaviour.
                result.L301 = CreateСтрока(GetСуммарнаяНачальнаяЦенаЗакупок);
                // Calls a calculator method that already returns thousands, so no division is done
                // here.
                result.L302 = CreateСтрока(GetСуммарнаяНачальнаяЦенаЗакрытыхТорговРазмещаемыхНаООС);
                result.L303 = CreateСтрока(GetСуммарнаяНачальнаяЦенаНесостоявшихсяЗакупок);
                result.L304 = CreateСтрока(GetСуммарнаяНачальнаяЦенаНесостоявшихсяЗакупокБезДоговоров);
                result.L305 = CreateСтрока(GetСуммарнаяНачальнаяЦенаЗакупокНеПриведшихКДоговоруПоПричинеОтказа);
                result.L306 = CreateСтрока(GetСуммарнаяНачальнаяЦенаЗакупокВысокотехнологичнойПродукции);
                result.L307 = CreateСтрока(GetСуммарнаяНачальнаяЦенаСовместныхЗакупок);
                result.L308 = CreateСтрока(GetСуммарнаяНачальнаяЦенаНесостоявшихсяСовместныхЗакупок);

                result.L309 = CreateСтрока(GetСуммарнаяСтоимостьЗаключенныхДоговоров);
                result.L310 = CreateСтрока(GetСуммарнаяСтоимостьЗаключенныхДоговоровПоРезультатамНесостоявшихсяЗакупок);
                result.L311 = null;
                result.L312 = CreateСтрока(GetСуммарнаяСтоимостьЗаключенныхДоговоровНаЗакупкуВысокотехнологичнойПродукции);
                result.L313 = CreateСтрока(GetСуммарнаяСтоимостьЗаключенныхДоговоровПоРезультатамСовместныхЗакупок);
                result.L314 = CreateСтрока(GetСуммарнаяСтоимостьЗаключенныхДоговоровПоРезультатамНесостоявшихсяСовместныхЗакупок);
                result.L315 = null;

                result.L316 = CreateСтрока(GetСуммарнаяСтоимостьДоговоровЗаключенныхСОтечественнымиПоставщиками);
                result.L317 = CreateСтрока(GetСуммарнаяСтоимостьДоговоровЗаключенныхСУИС);
                result.L318 = CreateСтрока(GetСуммарнаяСтоимостьДоговоровЗаключенныхСИнвалидами);
                result.L319 = CreateСтрока(GetСуммарнаяСтоимостьДоговоровЗаключенныхСБелорусскимиУчастниками);
                result.L320 = CreateСтрока(GetСуммарнаяСтоимостьДоговоровЗаключенныхСКазахстанскимиУчастниками);

                result.L321 = CreateСтрока(GetСуммаИзмененийСтоимостиДоговоров);
                result.L322 = CreateСтрока(GetОбщаяСтоимостьРасторгнутыхДоговоров);
                result.L323 = CreateСтрока(GetОбщаяСтоимостьРасторгнутыхДоговоровПоСоглашениюСторон);
                result.L324 = CreateСтрока(GetОбщаяСтоимостьРасторгнутыхПоОдностороннемуОтказуЗаказчика);
                result.L325 = CreateСтрока(GetОбщаяСтоимостьРасторгнутыхПоОдностороннемуОтказуПоставщика);
                result.L326 = CreateСтрока(GetОбщаяСтоимостьРасторгнутыхПоРешениюСуда);
                result.L327 = null;
            }

            return result;
        }

        private decimal GetОбщаяСтоимостьРасторгнутыхПоРешениюСуда(IItemFilter<Закупка> filter)
        {
            return итогиCalculator.GetРасторгнутаяСуммаДоговоровРасторгнутыхЗаПериодВТысячах(filter, ПричинаРасторжения.РешениеСуда);
        }

        private decimal GetОбщаяСтоимостьРасторгнутыхПоОдностороннемуОтказуПоставщика(IItemFilter<Закупка> filter)
        {
            return итогиCalculator.GetРасторгнутаяСуммаДоговоровРасторгнутыхЗаПериодВТысячах(filter, ПричинаРасторжения.ОдностороннийОтказПоставщика);
        }

        private decimal GetОбщаяСтоимостьРасторгнутыхПоОдностороннемуОтказуЗаказчика(IItemFilter<Закупка> filter)
        {
            return итогиCalculator.GetРасторгнутаяСуммаДоговоровРасторгнутыхЗаПериодВТысячах(filter, ПричинаРасторжения.ОдностороннийОтказЗаказчика);
        }

        private decimal GetОбщаяСтоимостьРасторгнутыхДоговоровПоСоглашениюСторон(IItemFilter<Закупка> filter)
        {
            return итогиCalculator.GetРасторгнутаяСуммаДоговоровРасторгнутыхЗаПериодВТысячах(filter, ПричинаРасторжения.СоглашениеСторон);
        }

        private decimal GetОбщаяСтоимостьРасторгнутыхДоговоров(IItemFilter<Закупка> filter)
        {
            // Row L322 passes null where the reason-specific rows pass a ПричинаРасторжения value.
            return итогиCalculator.GetРасторгнутаяСуммаДоговоровРасторгнутыхЗаПериодВТысячах(filter, null);
        }

        private decimal GetСуммаИзмененийСтоимостиДоговоров(IItemFilter<Закупка> filter)
        {
            return итогиCalculator.GetСуммаИзмененияСтоимостиКонтрактовЗаОтчетныйПериодВТысячах(filter);
        }

        private decimal GetСуммарнаяСтоимостьДоговоровЗаключенныхСБелорусскимиУчастниками(IItemFilter<Закупка> filter)
        {
            // Sums contract initial prices and divides by 1000 here. For example, contracts of 1
            // 200 000 and 300 000 give 1500.
            return итогиCalculator.GetКонтрактыЗаключенныеВОтчетномПериоде(filter, ОсобенностьЗакупки.Все, ФильтрПроведенияЗакупки.Все).СтранаПоставщика(ГосударствоПоставщика.РеспубликаБеларусь).СуммаНачальныхЦен() / 1000;
        }

        private decimal GetСуммарнаяСтоимостьДоговоровЗаключенныхСКазахстанскимиУчастниками(IItemFilter<Закупка> filter)
        {
            return итогиCalculator.GetКонтрактыЗаключенныеВОтчетномПериоде(filter, ОсобенностьЗакупки.Все, ФильтрПроведенияЗакупки.Все).СтранаПоставщика(ГосударствоПоставщика.РеспубликаКазахстан).СуммаНачальныхЦен() / 1000;
        }

        private decimal GetСуммарнаяСтоимостьДоговоровЗаключенныхСИнвалидами(IItemFilter<Закупка> filter)
        {
            // The supplier category goes to the calculator as a parameter, which already returns
            // thousands. The country rows filter the collection instead.
            return итогиCalculator.GetСуммаНачальныхЦенКонтрактовЗаключенныхВОтчетномПериодеВТысячах(filter, ОсобенностьЗакупки.Все, ФильтрПроведенияЗакупки.Все, ФильтрПоставщиков.Инвалиды);
        }

        private decimal GetСуммарнаяСтоимостьДоговоровЗаключенныхСУИС(IItemFilter<Закупка> filter)
        {
            return итогиCalculator.GetСуммаНачальныхЦенКонтрактовЗаключенныхВОтчетномПериодеВТысячах(filter, ОсобенностьЗакупки.Все, ФильтрПроведенияЗакупки.Все, ФильтрПоставщиков.Тюрьма);
        }

        private decimal GetСуммарнаяСтоимостьДоговоровЗаключенныхСОтечественнымиПоставщиками(IItemFilter<Закупка> filter)
        {
            return итогиCalculator.GetКонтрактыЗаключенныеВОтчетномПериоде(filter, ОсобенностьЗакупки.Все, ФильтрПроведенияЗакупки.Все).СтранаПоставщика(ГосударствоПоставщика.РоссийскаяФедерация).СуммаНачальныхЦен() / 1000;
        }

        private decimal GetСуммарнаяСтоимостьЗаключенныхДоговоровПоРезультатамНесостоявшихсяСовместныхЗакупок(IItemFilter<Закупка> filter)
        {
            // Combines a joint-procurement feature with the Несостоялась outcome. L313 uses the
            // same call with ФильтрПроведенияЗакупки.Все.
            return итогиCalculator.GetСуммаНачальныхЦенКонтрактовЗаключенныхВОтчетномПериодеВТысячах(filter, ОсобенностьЗакупки.УчастиеВСовместных, ФильтрПроведенияЗакупки.Несостоялась, ФильтрПоставщиков.Все);
        }

        private decimal GetСуммарнаяСтоимостьЗаключенныхДоговоровПоРезультатамСовместныхЗакупок(IItemFilter<Закупка> filter)
        {
            return итогиCalculator.GetСуммаНачальныхЦенКонтрактовЗаключенныхВОтчетномПериодеВТысячах(filter, ОсобенностьЗакупки.УчастиеВСовместных, ФильтрПроведенияЗакупки.Все, ФильтрПоставщиков.Все);
        }

        private decimal GetСуммарнаяСтоимостьЗаключенныхДоговоровНаЗакупкуВысокотехнологичнойПродукции(IItemFilter<Закупка> filter)
        {
            // Delegates to a calculator method that returns thousands, so no division is done
            // here.
            return итогиCalculator.GetСуммаДоговоровЗаключенныхНаЗакупкуИнновационнойПродукцииВТысячах(filter);
        }

        private decimal GetСуммарнаяСтоимостьЗаключенныхДоговоровПоРезультатамНесостоявшихсяЗакупок(IItemFilter<Закупка> filter)
        {
            return итогиCalculator.GetСуммаНачальныхЦенКонтрактовЗаключенныхВОтчетномПериодеВТысячах(filter, ОсобенностьЗакупки.Все, ФильтрПроведенияЗакупки.Несостоялась, ФильтрПоставщиков.Все);
        }

        private decimal GetСуммарнаяСтоимостьЗаключенныхДоговоров(IItemFilter<Закупка> filter)
        {
            return итогиCalculator.GetСуммаНачальныхЦенКонтрактовЗаключенныхВОтчетномПериодеВТысячах(filter, ОсобенностьЗакупки.Все, ФильтрПроведенияЗакупки.Все, ФильтрПоставщиков.Все);
        }

        private decimal GetСуммарнаяНачальнаяЦенаНесостоявшихсяСовместныхЗакупок(IItemFilter<Закупка> filter)
        {
return итогиCalculator               .ЗакупкиПроведенныеВОтчетныйПериодКонтрактНеБудетЗаключенИлиКонтрактЗаключенВОтчетныйПериод(filter)              .ОсобенностьЗакупки(ОсобенностьЗакупки.УчастиеВСовместных)              .СтатусПроведения(ФильтрПроведенияЗакупки.Несостоялась).Сумма() / 1000;
        }

        private decimal GetСуммарнаяНачальнаяЦенаСовместныхЗакупок(IItemFilter<Закупка> filter)
        {
            return итогиCalculator             .ЗакупкиПроведенныеВОтчетныйПериодКонтрактНеБудетЗаключенИлиКонтрактЗаключенВОтчетныйПериод(filter)              .ОсобенностьЗакупки(ОсобенностьЗакупки.УчастиеВСовместных).Сумма() / 1000;
        }
        
        private decimal GetСуммарнаяНачальнаяЦенаЗакупокВысокотехнологичнойПродукции(IItemFilter<Закупка> filter)
        {
            return итогиCalculator.GetСуммаНачальныхЦенЗакупокИнновационнойПродукцииВТысячах(filter);
        }

        private decimal GetСуммарнаяНачальнаяЦенаЗакупокНеПриведшихКДоговоруПоПричинеОтказа(IItemFilter<Закупка> filter)
        {
            // Uses status ДоговорЗаключенНеБудетПоПричинеУклоненияИлиОтказа, the same status as
            // count row L105.
            return итогиCalculator             .ЗакупкиПроведенныеВОтчетныйПериодКонтрактНеБудетЗаключенИлиКонтрактЗаключенВОтчетныйПериод(filter)              .СтатусПроведения(ФильтрПроведенияЗакупки.ДоговорЗаключенНеБудетПоПричинеУклоненияИлиОтказа).Сумма() / 1000;
        }

        private decimal GetСуммарнаяНачальнаяЦенаНесостоявшихсяЗакупокБезДоговоров(IItemFilter<Закупка> filter)
        {
            // Filters on status Отменена, the same status as count row L104.
            return итогиCalculator             .ЗакупкиПроведенныеВОтчетныйПериодКонтрактНеБудетЗаключенИлиКонтрактЗаключенВОтчетныйПериод(filter)              .СтатусПроведения(ФильтрПроведенияЗакупки.Отменена).Сумма() / 1000;
        }

        private decimal GetСуммарнаяНачальнаяЦенаНесостоявшихсяЗакупок(IItemFilter<Закупка> filter)
        {
            return итогиCalculator             .ЗакупкиПроведенныеВОтчетныйПериодКонтрактНеБудетЗаключенИлиКонтрактЗаключенВОтчетныйПериод(filter)              .СтатусПроведения(ФильтрПроведенияЗакупки.Несостоялась).Сумма() / 1000;
        }

        private decimal GetСуммарнаяНачальнаяЦенаЗакрытыхТорговРазмещаемыхНаООС(IItemFilter<Закупка> filter)
        {
            // Calculator method already in thousands, so there is no local division.
            return итогиCalculator.GetСуммаНачальныхЦенЗакупокРазмещенныхНаООСВТысячах(filter);
        }

        private decimal GetСуммарнаяНачальнаяЦенаЗакупок(IItemFilter<Закупка> filter)
        {
            return итогиCalculator.ЗакупкиПроведенныеВОтчетныйПериодКонтрактНеБудетЗаключенИлиКонтрактЗаключенВОтчетныйПериод(filter).Сумма() / 1000;
        }

        private decimal GetОбщееКоличествоПобедившихЗаявокИнвалидов(IItemFilter<Закупка> filter)
        {
            // Counts winning bids from this supplier category, then adds its admitted bids in
            // evasion-status procurements. For example, 3 winners plus 1 such admitted bid gives
            // 4.
            return итогиCalculator.GetКоличествоЗаявокВЗакупкахПроведенныхВОтчетномПериоде(filter, ОсобенностьЗакупки.Все, ФильтрПроведенияЗакупки.Все, ФильтрПоставщиков.Инвалиды, ФильтрЗаявок.Победившие)
+ ЗаявкиЗакупокСЕдинственнойДопущеннойЗаявкой(filter).ОтПоставщика(ФильтрПоставщиков.Инвалиды).Count();
        }

        private decimal GetОбщееКоличествоПобедившихЗаявокУИС(IItemFilter<Закупка> filter)
        {
            return итогиCalculator.GetКоличествоЗаявокВЗакупкахПроведенныхВОтчетномПериоде(filter, ОсобенностьЗакупки.Все, ФильтрПроведенияЗакупки.Все, ФильтрПоставщиков.Тюрьма, ФильтрЗаявок.Победившие)
+ ЗаявкиЗакупокСЕдинственнойДопущеннойЗаявкой(filter).ОтПоставщика(ФильтрПоставщиков.Тюрьма).Count();
        }

        private decimal GetОбщееКоличествоПобедившихЗаявокОтечественныхУчастников(IItemFilter<Закупка> filter)
        {
            // Country version of the winner count. It filters bids by
            // СтатусЗаявки.ПризнанаПобедившей instead of the ФильтрЗаявок.Победившие filter used
            // for the categories.
            return итогиCalculator.GetЗаявкиВЗакупкахПроведенныхВОтчетномПериоде(filter, ОсобенностьЗакупки.Все, ФильтрПроведенияЗакупки.Все).СтранаПоставщика(ГосударствоПоставщика.РоссийскаяФедерация).СоСтатусом(СтатусЗаявки.ПризнанаПобедившей).Count()
                + ЗаявкиЗакупокСЕдинственнойДопущеннойЗаявкой(filter).СтранаПоставщика(ГосударствоПоставщика.РоссийскаяФедерация).Count();
        }

        private decimal GetОбщееКоличествоПобедившихЗаявокПредложившихЗаниженнуюЦену(IItemFilter<Закупка> filter)
        {
            // Starts from итогиCalculator.Filter, not from the Закупки collection used elsewhere,
            // and keeps procurements conducted in the period.
            var закупка = итогиCalculator.Filter(filter).ПроведеныВОтчетномПериоде;
            // Counts winning bids with an understated price, plus admitted bids with an
            // understated price in procurements where no contract follows because of evasion.
            return закупка.КоличествоЗаявокСЗаниженнойЦеной(СтатусЗаявки.ПризнанаПобедившей)
                + закупка.СтатусПроведения(ФильтрПроведенияЗакупки.ДоговорЗаключенНеБудетПоПричинеУклонения).КоличествоЗаявокСЗаниженнойЦеной(СтатусЗаявки.Допущена);
        }

        private decimal GetОбщееКоличествоПобедившихЗаявок(IItemFilter<Закупка> filter)
        {
            // Row L216 counts all winning bids in conducted procurements of the column, plus the
            // admitted bids returned by the helper below.
            return итогиCalculator.Закупки
                .Filter(filter)
                .ПроведеныВОтчетномПериоде
                .Заявки
                .ФильтрПоСтатусу(ФильтрЗаявок.Победившие).Count()
                + ЗаявкиЗакупокСЕдинственнойДопущеннойЗаявкой(filter).Count();
        }

        private ЗаявкиCollection ЗаявкиЗакупокСЕдинственнойДопущеннойЗаявкой(IItemFilter<Закупка> filter)
        {
            // Gives the admitted bids of conducted procurements whose status is
            // ДоговорЗаключенНеБудетПоПричинеУклонения. All the winner-count methods add this set
            // to their winning bids.
            return итогиCalculator.Закупки
                .Filter(filter)
                .ПроведеныВОтчетномПериоде
                .СтатусПроведения(ФильтрПроведенияЗакупки.ДоговорЗаключенНеБудетПоПричинеУклонения)
                .Заявки.СоСтатусом(СтатусЗаявки.Допущена);
        }

        /// <summary>
        /// Sheet 3 limits every row to procurements whose ТипРазмещения is Магазин, building a new
        /// ЗакупкаFilter in each cell. It sets no title or organisation name. Rows L103, L104, L303
        /// and L304 skip the conducted-in-period step and filter contracts concluded in the period
        /// instead.
        /// </summary>
        object CreateSheet3DataSource()
        {
            return new Форма1КонтрактыDataSource
            {
                L101 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Магазин)).Count()),
                L102 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Магазин)).СтатусПроведения(ФильтрПроведенияЗакупки.Несостоялась).Count()),
                L103 = CreateСтрока(filter => Закупки(filter).Filter(new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Магазин)).СтатусПроведения(ФильтрПроведенияЗакупки.Состоялась).Контракты.Поставщик(ФильтрПоставщиков.Физлица).ЗаключенВОтчетномПериоде.Count()),
                L104 = CreateСтрока(filter => Закупки(filter).Filter(new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Магазин)).СтатусПроведения(ФильтрПроведенияЗакупки.Несостоялась).Контракты.ЗаключенВОтчетномПериоде.Count()),
                L201 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Магазин)).Заявки.Count()),
                L202 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Магазин)).Заявки.ФильтрПоСтатусу(ФильтрЗаявок.Недопущенные).Count()),
                L203 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Магазин)).Заявки.ФильтрПоСтатусу(ФильтрЗаявок.НедопущенныеПоПричинеНесоответствияЗакону).Count()),
                L204 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Магазин)).Заявки.ОтПоставщика(ФильтрПоставщиков.Физлица).ФильтрПоСтатусу(ФильтрЗаявок.Допущенные).Count()),
                L205 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Магазин)).Заявки.ФильтрПоСтатусу(ФильтрЗаявок.Победившие).Count()),
                L301 = CreateСтрока(filter => итогиCalculator.ЗакупкиПроведенныеВОтчетныйПериодКонтрактНеБудетЗаключенИлиКонтрактЗаключенВОтчетныйПериод(filter).Filter(new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Магазин)).Сумма() / 1000),
                L302 = CreateСтрока(filter => итогиCalculator.ЗакупкиПроведенныеВОтчетныйПериодКонтрактНеБудетЗаключенИлиКонтрактЗаключенВОтчетныйПериод(filter).Filter(new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Магазин)).СтатусПроведения(ФильтрПроведенияЗакупки.Несостоялась).Сумма() / 1000),
                L303 = CreateСтрока(filter => Закупки(filter).Filter(new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Магазин)).СтатусПроведения(ФильтрПроведенияЗакупки.Состоялась).Контракты.ЗаключенВОтчетномПериоде.Поставщик(ФильтрПоставщиков.Физлица).СуммаНачальныхЦен() / 1000),
                L304 = CreateСтрока(filter => Закупки(filter).Filter(new ЗакупкаFilter().ТипРазмещения(Mirivex.Domain.Standard_1_2.ТипРазмещения.Магазин)).СтатусПроведения(ФильтрПроведенияЗакупки.Несостоялась).Контракты.ЗаключенВОтчетномПериоде.Поставщик(ФильтрПоставщиков.Физлица).СуммаНачальныхЦен() / 1000),
                L305 = null
            };
        }

        /// <summary>
        /// Sheet 4 keeps procurements whose planning has the ПреференцииТРУизТС flag. Row groups
        /// split contracts and winning bids by goods origin: all, Russian or foreign. As on sheet
        /// 3, the contract rows filter by conclusion date instead of conducting date, and the money
        /// rows are divided by 1000.
        /// </summary>
        object CreateSheet4DataSource()
        {
            return new Форма1КонтрактыDataSource
            {
                L101 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(x => x.ПланированиеЗакупки.ПреференцииИТребования.ПреференцииТРУизТС).Count()),
                L102 = CreateСтрока(filter => Закупки(filter).Filter(x => x.ПланированиеЗакупки.ПреференцииИТребования.ПреференцииТРУизТС).Контракты.ЗаключенВОтчетномПериоде.Count()),
                L103 = CreateСтрока(filter => Закупки(filter).Filter(x => x.ПланированиеЗакупки.ПреференцииИТребования.ПреференцииТРУизТС).Контракты.ЗаключенВОтчетномПериоде.ПроисхождениеТоваров(ФильтрПроисхождения.Все).Count()),
                L104 = CreateСтрока(filter => Закупки(filter).Filter(x => x.ПланированиеЗакупки.ПреференцииИТребования.ПреференцииТРУизТС).Контракты.ЗаключенВОтчетномПериоде.ПроисхождениеТоваров(ФильтрПроисхождения.РоссийскиеТовары).Count()),
                L105 = CreateСтрока(filter => Закупки(filter).Filter(x => x.ПланированиеЗакупки.ПреференцииИТребования.ПреференцииТРУизТС).Контракты.ЗаключенВОтчетномПериоде.ПроисхождениеТоваров(ФильтрПроисхождения.ИностранныеТовары).Count()),
                L201 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(x => x.ПланированиеЗакупки.ПреференцииИТребования.ПреференцииТРУизТС).Заявки.Count()),
                L202 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(x => x.ПланированиеЗакупки.ПреференцииИТребования.ПреференцииТРУизТС).Заявки.СоСтатусом(СтатусЗаявки.ПризнанаПобедившей).Count()),
                L203 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(x => x.ПланированиеЗакупки.ПреференцииИТребования.ПреференцииТРУизТС).Заявки.СоСтатусом(СтатусЗаявки.ПризнанаПобедившей).ПроисхождениеТоваров(ФильтрПроисхождения.Все).Count()),
                L204 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(x => x.ПланированиеЗакупки.ПреференцииИТребования.ПреференцииТРУизТС).Заявки.СоСтатусом(СтатусЗаявки.ПризнанаПобедившей).ПроисхождениеТоваров(ФильтрПроисхождения.РоссийскиеТовары).Count()),
                L205 = CreateСтрока(filter => Закупки(filter).ПроведеныВОтчетномПериоде.Filter(x => x.ПланированиеЗакупки.ПреференцииИТребования.ПреференцииТРУизТС).Заявки.СоСтатусом(СтатусЗаявки.ПризнанаПобедившей).ПроисхождениеТоваров(ФильтрПроисхождения.ИностранныеТовары).Count()),
                L301 = CreateСтрока(filter => итогиCalculator.ЗакупкиПроведенныеВОтчетныйПериодКонтрактНеБудетЗаключенИлиКонтрактЗаключенВОтчетныйПериод(filter).Filter(x => x.ПланированиеЗакупки.ПреференцииИТребования.ПреференцииТРУизТС).Сумма() / 1000),
                L302 = CreateСтрока(filter => Закупки(filter).Filter(x => x.ПланированиеЗакупки.ПреференцииИТребования.ПреференцииТРУизТС).Контракты.ЗаключенВОтчетномПериоде.СуммаНачальныхЦен() / 1000),
                L303 = CreateСтрока(filter => Закупки(filter).Filter(x => x.ПланированиеЗакупки.ПреференцииИТребования.ПреференцииТРУизТС).Контракты.ЗаключенВОтчетномПериоде.ПроисхождениеТоваров(ФильтрПроисхождения.Все).СуммаНачальныхЦен() / 1000),
                L304 = CreateСтрока(filter => Закупки(filter).Filter(x => x.ПланированиеЗакупки.ПреференцииИТребования.ПреференцииТРУизТС).Контракты.ЗаключенВОтчетномПериоде.ПроисхождениеТоваров(ФильтрПроисхождения.РоссийскиеТовары).СуммаНачальныхЦен() / 1000),
                L305 = CreateСтрока(filter => Закупки(filter).Filter(x => x.ПланированиеЗакупки.ПреференцииИТребования.ПреференцииТРУизТС).Контракты.ЗаключенВОтчетномПериоде.ПроисхождениеТоваров(ФильтрПроисхождения.ИностранныеТовары).СуммаНачальныхЦен() / 1000)
            };
        }
    }
}
