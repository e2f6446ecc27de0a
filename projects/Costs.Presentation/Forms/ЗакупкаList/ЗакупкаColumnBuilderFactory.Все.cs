/*
 * Builds the complete set of grid columns for ЗакупкаDto rows as one fluent ColumnBuilder chain.
 * The chain is split into segments, and each segment reassigns columnBuilder. Helper methods such
 * as AddСпособЗакупки, AddModificationTimes and the two registry-number helpers take the builder
 * and return it, so the chain continues from their result. Columns are grouped into the categories
 * Общее, Извещение, Проведение, Контракт and Исполнение by the StartCategory and ContinueCategory
 * calls placed before them. Three flags in the module settings decide, through ShowIf, whether the
 * expense category, department and responsible-person columns are offered at all.
 */
using System;
using System.Linq.Expressions;
using Costs.Domain.Закупки;
using Costs.Infrastructure.Настройки;
using Costs.Infrastructure.Tools;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.GroupList.Filters;

namespace Costs.Presentation.Forms.ЗакупкаList
{
	static partial class ЗакупкаColumnBuilderFactory
	{
        /// <summary>
        /// The settings object is read only for its КатегорииРасходов, Подразделения and
        /// ОтветственноеЛицо flags. The method returns the configured builder itself, so the caller
        /// can still extend it before using it. Most columns carry HideByDefault; the ones without
        /// it, such as ИКЗ, Дата публикации and Сумма контракта, form the default visible set.
        /// </summary>
        public static ColumnBuilder<ЗакупкаDto> CreateЗакупкаDtoColumnBuilderForDXВсе(IModuleSettings moduleSettings)
        {
            // The inner chain opens the Общее category and adds a hidden Id column before
            // AddСпособЗакупки runs, so that column comes first in Общее. Multi-value text fields
            // are filtered by splitting on the given separator: КБК and Подразделения split on a
            // comma followed by a space. КБК also passes IgnoreW in its TextSearchOptions. ИКЗ is
            // visible by default and is the only column in the chain given an explicit width.
            var columnBuilder = AddСпособЗакупки(new ColumnBuilder<ЗакупкаDto>()
                .StartCategory("Общее")
                .Int("Идентификатор закупки", x => x.Id).HideByDefault())

                .Enum("Закон", (ЗакупкаDto x) => x.Закон).HideByDefault()
                .Object("Заказчик", x => x.Заказчик).HideByDefault()
                .String("КБК", x => x.КБК).SeparatedTextFilter(", ", new TextSearchOptions() { IgnoreW = true }).HideByDefault()
                .String("Источники финансирования", x => x.Источники_финансирования).SeparatedTextFilter(", ").HideByDefault()
                .String("Виды расходов", x => x.Виды_расходов).SeparatedTextFilter(", ").HideByDefault()
                .String("Категория расходов", x => x.Категория_расходов_закупки).HideByDefault().ShowIf(moduleSettings.КатегорииРасходов)
                .Bool("Закупка отменена", x => x.Закупка_отменена).HideByDefault()
                .String("Уникальный номер позиции в плане-графике", x => x.Номер_позиции_в_ПГ).HideByDefault()
                .Long("Номер позиции в плане закупок", x => x.Номер_закупки_в_рамках_ППЗ).HideByDefault()
                .Bool("Многолотовая", x => x.Многолотовая).HideByDefault()
                .String("ИКЗ", x => x.ИКЗ).Width(220)
                .String("Подразделения", x => x.Подразделения).SeparatedTextFilter(", ").HideByDefault().ShowIf(moduleSettings.Подразделения);

            // The responsible-person and account columns are appended before the builder is handed
            // to AddModificationTimes, so they come before whatever that helper adds. The
            // responsible-person column is available only when moduleSettings.ОтветственноеЛицо is
            // set.
            columnBuilder = AddModificationTimes(columnBuilder
                .Object("Ответственное лицо", x => x.Ответственное_лицо).HideByDefault().ShowIf(moduleSettings.ОтветственноеЛицо)
                .String("Лицевой счет заказчика", x => x.НомерЛицевогоСчетаЗаказчика).HideByDefault(), false);

            // AddОбщие runs before StartCategory("Извещение"), so its columns follow the Общее
            // columns. Money columns use the format "{0:#,0.00}": thousands grouping and exactly
            // two decimals. For example, 1234567.5 renders as 1,234,567.50 under a culture with
            // comma grouping. ОКВЭД2 splits on a bare semicolon, while the delivery-place columns
            // split on a semicolon followed by a space.
            columnBuilder = columnBuilder.AddОбщие()
                .StartCategory("Извещение")
                .Извещение__НомерЗакупки()
                .SinglelineString("Название закупки", x => x.Название_закупки)
                .DecimalSumm("Начальная цена закупки", x => x.Начальная_цена_закупки, formatString: "{0:#,0.00}")
                .DecimalSumm("Запланировано выплатить в выбранном году по закупке", x => x.Запланировано_выплатить_в_году_по_закупке, formatString: "{0:#,0.00}").HideByDefault()

                .Date("Дата публикации", x => x.Дата_публикации)

                .Enum("Совместные торги", (ЗакупкаDto x) => x.СовместныеТорги).HideByDefault()
                .Извещение__Размещается_у_СМП_и_СОНО()
                .Извещение__Требования223()
                .Извещение__ПривлекающимСМП()
                .Извещение__TargetArticle()
                .String("ОКВЭД2", x => x.ОКВЭД).SeparatedTextFilter(";").HideByDefault()
                .String("Примечание", x => x.Примечание).HideByDefault()
                .Date("Срок исполнения контракта", x => x.Срок_исполнения_контракта).HideByDefault()

                .Bool("Предоставляются преференции ТРУ из ТС", x => x.Предоставляются_преференции_ТРУ_из_ТС).HideByDefault()
                .Bool("Запрет на иностранные товары", x => x.ЗапретНаИностранныеТовары).HideByDefault()

                .String("Место поставки", x => x.Места_поставки).SeparatedTextFilter("; ", new TextSearchOptions {IgnoreW = true}).HideByDefault()
                .String("Место поставки (ГАР)", x => x.Места_поставки_Гар).SeparatedTextFilter("; ", new TextSearchOptions() { IgnoreW = true }).HideByDefault()
				.String("Место поставки(код КЛАДР)", x => x.Коды_кладр).SeparatedTextFilter("; ", new TextSearchOptions { IgnoreW = true }).HideByDefault()
                .String("Срок поставки", x => x.Срок_поставки).HideByDefault();

            // HideByDefault here applies to the builder returned by AddРеестровыйНомерЗакупкиВЕис,
            // just as it follows each column it hides elsewhere in the chain. Нацрежим has no
            // HideByDefault and stays visible. The title ОКПД2/КТРУ appears again later under
            // Контракт, where it reads the contract-side field instead of the notice-side one.
            columnBuilder = AddРеестровыйНомерЗакупкиВЕис(columnBuilder).HideByDefault()
                
                .Bool("Невозможно определить количество", x => x.Невозможно_определить_количество).HideByDefault()
                .Bool("Преференции УИС", x => x.ПреференцииУИС).HideByDefault()
                .Bool("Преференции организациям инвалидов", x => x.ПриоритетОрганизациямИнвалидов).HideByDefault()
                .String("Номер бюджетного обязательства", x => x.Номер_Бюджетного_Обязательства).HideByDefault()
                .Date("Дата бюджетного обязательства", x => x.Дата_Бюджетного_Обязательства).HideByDefault()
                
                .String("Размер обеспечения заявки", x => x.ОбеспечениеЗаявок).HideByDefault()
                
                .String("Размер обеспечения исполнения контракта (извещение)", x => x.РазмерОбеспеченияИсполненияКонтрактаВИзвещении).HideByDefault()
                .String("Размер обеспечения гарантии качества (извещение)", x => x.ОбеспечениеГарантииКачестваВИзвещении).HideByDefault()
                
                .String("ОКПД2/КТРУ", x => x.ОкпдИлиКтруИзИзвещения).SeparatedTextFilter("; ", new TextSearchOptions() { IgnoreW = true }).HideByDefault()
                .String("Нацрежим", x => x.НпаПоСтатье14Строкой).SeparatedTextFilter("; ", new TextSearchOptions() { IgnoreW = true })
                .Object("Организатор совместных торгов", x => x.Организатор_совместных_торгов).HideByDefault()
                .String("ЭТП", x => x.ЭТП_name).HideByDefault()
                .Bool("Закупка наркотических лек.препаратов", x => x.ЗакупкаНаркотическихЛекПрепаратов).HideByDefault();

            // The four application-count columns use SumAggregator with a null argument, so
            // grouped rows can show totals for them. Результат проведения is the only visible
            // column in this category. The antidumping flag carries a longer hint that cites
            // article 37 of 44-ФЗ.
            columnBuilder = columnBuilder.StartCategory("Проведение")
				.Date("Дата проведения", x => x.Дата_проведения).HideByDefault()
				.Enum("Результат проведения", (ЗакупкаDto x) => x.Результат_проведения)
                .String("Номер протокола", x => x.Номер_протокола).HideByDefault()
				.Bool("Проведена", x => x.Проведена).HideByDefault()
                .Bool("Необходимо применить антидемпинговые меры", x => x.НеобходимоПрименитьАнтидемпинговыеМеры).Hint("Необходимо применить антидемпинговые меры (ст. 37 44-ФЗ)").HideByDefault()
				.Int("Количество поступивших заявок", x => x.Количество_поступивших_заявок).SumAggregator(null).HideByDefault()
				.Int("Количество недопущенных заявок", x => x.Количество_недопущенных_заявок).SumAggregator(null).HideByDefault()
				.Int("Количество отозванных заявок", x => x.Количество_отозванных_заявок).SumAggregator(null).HideByDefault()
				.Int("Количество неявившихся на аукцион", x => x.Количество_неявившихся_на_аукцион).SumAggregator(null).HideByDefault();

			// Both contract-number columns sort and compare through StringAsNumberComparer.Compare
			// on the cell value, not by default string ordering. Only the external contract number
			// is visible by default.
			columnBuilder = columnBuilder.StartCategory("Контракт")
				.DecimalSumm("Запланировано выплатить в выбранном году по контракту", x => x.Запланировано_выплатить_в_году_по_контракту, formatString: "{0:#,0.00}").HideByDefault()
				.String("Объекты закупки", x => x.Спецификации).HideByDefault()
				.Bool("Заключен контракт", x => x.Заключен_контракт).HideByDefault()
                .String("Номер контракта", x => x.Номер_контракта).CompareOnCellValue(StringAsNumberComparer.Compare)
                .String("Внутренний номер контракта", x => x.Внутренний_номер_контракта).CompareOnCellValue(StringAsNumberComparer.Compare).HideByDefault();

            // As with the procurement registry number, HideByDefault applies to the builder
            // returned by the contract registry helper. The title Примечание is reused here for
            // the contract note, separate from the procurement note under Извещение. The
            // subcontract percentage uses Decimal rather than DecimalSumm, but keeps the same
            // two-decimal format.
            columnBuilder = AddРеестровыйНомерКонтрактаВЕис(columnBuilder).HideByDefault()
                .Date("Дата заключения контракта", x => x.Дата_заключения_контракта)
				.DecimalSumm("Начальная сумма контракта", x => x.Контракт_НМЦК, formatString: "{0:#,0.00}").HideByDefault()
				.DecimalSumm("Сумма контракта", x => x.Сумма_контракта, formatString: "{0:#,0.00}")
                .Bool("Без бумажного договора", x => x.Без_бумажного_договора).HideByDefault()
                .DecimalSumm("Изменение суммы контракта доп. соглашениями", x => x.Изменение_суммы_контракта_доп_соглашениями, formatString: "{0:#,0.00}").HideByDefault()
				.Date("Начало действия контракта", x => x.Начало_действия_контракта).HideByDefault()
				.Date("Окончание действия контракта", x => x.Окончание_действия_контракта).HideByDefault()
				.String("Примечание", x => x.Примечание_контракта).HideByDefault()
                .Date("Дата заключения последнего доп. соглашения", x => x.Дата_заключения_последнего_доп_соглашения).HideByDefault()
                .String("Документ, подтверждающий основание заключения контракта", x => x.Реквизиты_документа_подтверждающего_основание_заключения_контракта).HideByDefault()
				.String("Размер аванса", x => x.Размер_аванса_в_контракте).HideByDefault()
                .DecimalSumm("Значение НДС", x => x.НДС, formatString: "{0:#,0.00}").HideByDefault()
                .DecimalSumm("Сумма контракта с учетом расторжения", x => x.Сумма_контракта_с_учетом_расторжения, formatString: "{0:#,0.00}").HideByDefault()
                .Decimal("Процент работ по субподряду", x => x.Процент_работ_по_субподряду, formatString: "{0:#,0.00}").HideByDefault()
                .DecimalSumm("Стоимость работ по субподряду", x => x.Стоимость_работ_по_субподряду, formatString: "{0:#,0.00}").HideByDefault()
                .String("Этапы контракта", x => x.ЭтапыКонтракта).HideByDefault()
                .String("Страна производителя", x => x.СтранаПроизводителя).SeparatedTextFilter(", ").HideByDefault()
                
                .Enum("Способ обеспечения исполнения контракта", (ЗакупкаDto x) => x.СпособОбеспеченияИсполненияКонтрактаВКонтракте).HideByDefault()
                .Bool("Гарантия качества ТРУ", x => x.ГарантииКачестваТРУ).HideByDefault()
                .String("Предмет контракта", x => x.ПредметКонтракта).HideByDefault()
                .AddToКонтрактВЗакупки()
                .DecimalSumm("Сумма обеспечения исполнения контракта", x => x.СуммаОбеспеченияИсполненияКонтрактаВКонтракте, formatString: "{0:#,0.00}").HideByDefault()
                
                .String("ОКПД2/КТРУ", x => x.ОкпдИлиКтруИзКонтракта).SeparatedTextFilter("; ", new TextSearchOptions() { IgnoreW = true }).HideByDefault();

            // No StartCategory precedes the medicine and medical-device flags, so they stay in
            // Контракт. Исполнение__Base and AddИнформацияОПоставщике are added under a new
            // Исполнение category. ContinueCategory then returns to Контракт for the sole-supplier
            // basis, EIS closure, savings and supplier status columns, and later switches back to
            // Исполнение. As a result, neither category's columns are contiguous in the chain.
            columnBuilder = columnBuilder

                .Bool("Закупка лек.препаратов", x => x.Содержит_ЛП)
                .Bool("Закупка медизделий", x => x.Содержит_Мед_Изделие)

                .DecimalSumm("Сумма контракта в рамках нацпроекта", x => x.ПланОплатыСуммаНацПроект, formatString: "{0:#,0.00}").HideByDefault()
				.String("Целевые статьи в рамках нацпроекта", x => x.ПланОплатыЦелеваяСтатьяНацПроектCsv).SeparatedTextFilter("; ", new TextSearchOptions() { IgnoreW = true }).HideByDefault()

                .StartCategory("Исполнение")
                .Исполнение__Base()
                .AddИнформацияОПоставщике()
                .ContinueCategory("Контракт")

                .String("Основание заключения контракта у единственного поставщика", x => x.Основание_заключения_контракта_у_единственного_поставщика)

                .Bool("Контракт закрыт в ЕИС", x => x.Контракт_закрыт_на_сайте_госзакупок)
				.DecimalSumm("Сумма экономии", x => x.Сумма_экономии, formatString: "{0:#,0.00}")
                .DecimalSumm("Сумма экономии в выбранном году", x => x.Сумма_экономии_в_выбранном_году, formatString: "{0:#,0.00}")
				.Enum("Статус поставщика в контракте", (ЗакупкаDto x) => x.СтатусПоставщика).HideByDefault()
                .ContinueCategory("Исполнение")
				.DecimalSumm("Осталось поставить на сумму", x => x.Осталось_поставить_на_сумму, formatString: "{0:#,0.00}").HideByDefault()
				.Date("Дата расторжения контракта", x => x.Дата_расторжения_контракта).HideByDefault()
				.AddПричинаРасторженияКонтракта()
				.Date("Дата полной оплаты", x => x.Дата_полной_оплаты).HideByDefault()
				.DecimalSumm("Начисленная за выбранный год неустойка", x => x.ПениИШтрафы, formatString: "{0:#,0.00}").HideByDefault()
				.DecimalSumm("Осталось оплатить поставки на сумму", x => x.Осталось_оплатить_поставки_на_сумму, formatString: "{0:#,0.00}").HideByDefault()
                .DecimalSumm("Оплаченнная в выбранном году неустойка", x => x.Оплаченнная_неустойка_в_году_по_дате_документа, formatString: "{0:#,0.00}").HideByDefault()
                .DecimalSumm("Списанная в выбранном году неустойка", x => x.Списанная_неустойка_в_году, formatString: "{0:#,0.00}").HideByDefault()

                .Date("Дата последней поставки", x => x.Дата_последней_поставки).HideByDefault()
				.Date("Дата последней оплаты", x => x.Дата_последней_оплаты).HideByDefault();

            // Nothing in this method turns the builder into actual grid columns; it only returns
            // the configured chain.
            return columnBuilder;
        }
	}
}
