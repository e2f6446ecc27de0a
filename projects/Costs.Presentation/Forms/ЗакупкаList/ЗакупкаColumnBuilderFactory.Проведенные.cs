/*
 * Builds the column layout for a grid of ЗакупкаDto rows, for the view named Проведенные. One
 * static method runs a single fluent chain on a ColumnBuilder<ЗакупкаDto>. The chain groups
 * columns under the categories "Общее", "Извещение", "Проведение", "Контракт" and "Исполнение",
 * then returns the configured builder. Three column-visibility decisions are read from the
 * IModuleSettings passed in. Its only state is the builder being chained.
 */
using Costs.Domain.Закупки;
using Costs.Infrastructure.Настройки;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.GroupList.Filters;
using System;

namespace Costs.Presentation.Forms.ЗакупкаList
{
    internal static partial class ЗакупкаColumnBuilderFactory
    {
        /// <summary>
        /// Each flag-dependent column is followed by ShowIf with a setting: КатегорииРасходов,
        /// Подразделения and ОтветственноеЛицо. A null moduleSettings makes the first of those
        /// property reads throw NullReferenceException, partway through the chain, so the method
        /// then returns no builder. Every money column passes the .NET format "{0:#,0.00}", which
        /// adds group separators and always gives two decimals; 1234567.5 shows as "1,234,567.50"
        /// under invariant culture, and as something else under other cultures. The title
        /// "Примечание" is used twice, in "Извещение" for Примечание and in "Контракт" for
        /// Примечание_контракта.
        /// </summary>
        public static ColumnBuilder<ЗакупкаDto> CreateЗакупкаDtoColumnBuilderForDXПроведенные(
            IModuleSettings moduleSettings)
        {
            // Each modifier (HideByDefault, ShowIf, Width, SeparatedTextFilter, SumAggregator,
            // Hint, CompareOnCellValue) comes right after the column call it qualifies, so moving
            // a column means moving its trailing modifiers with it. Indentation does not follow
            // this: the "Ответственное лицо" and "Лицевой счет заказчика" lines are indented like
            // modifiers but start columns of their own. SeparatedTextFilter separators differ by
            // column: ", " for lists such as КБК, "; " for the delivery-place columns, and ";"
            // with no space for ОКВЭД2. The count columns in "Проведение" take SumAggregator.
            // After "Проведение", ContinueCategory("Извещение") is called before
            // AddРеестровыйНомерЗакупкиВЕис, and "Контракт" starts only after that. "Номер
            // контракта" and "Внутренний номер контракта" pass StringAsNumberComparer.Compare to
            // CompareOnCellValue.
            return new ColumnBuilder<ЗакупкаDto>()
                .StartCategory("Общее")
                .Int("Идентификатор закупки", v => v.Id).HideByDefault()
                .AddСпособЗакупки()
                .Enum("Закон", v => v.Закон).HideByDefault()
                .Object("Заказчик", v => v.Заказчик).HideByDefault()
                .String("КБК", x => x.КБК).SeparatedTextFilter(", ", new TextSearchOptions { IgnoreW = true }).HideByDefault()
                .String("Источники финансирования", x => x.Источники_финансирования).SeparatedTextFilter(", ").HideByDefault()
                .String("Виды расходов", x => x.Виды_расходов).SeparatedTextFilter(", ").HideByDefault()
                .String("Категория расходов", c => c.Категория_расходов_закупки).HideByDefault()
                    .ShowIf(moduleSettings.КатегорииРасходов)
                .Bool("Закупка отменена", x => x.Закупка_отменена).HideByDefault()
                .String("Уникальный номер позиции в плане-графике", c => c.Номер_позиции_в_ПГ).HideByDefault()
                .Long("Номер позиции в плане закупок", c => c.Номер_закупки_в_рамках_ППЗ).HideByDefault()
                .Bool("Многолотовая", c => c.Многолотовая).HideByDefault()
                .String("ИКЗ", c => c.ИКЗ).Width(220)
                .String("Подразделения", x => x.Подразделения).SeparatedTextFilter(", ").HideByDefault()
                    .ShowIf(moduleSettings.Подразделения)
                    .Object("Ответственное лицо", v => v.Ответственное_лицо).HideByDefault()
                    .ShowIf(moduleSettings.ОтветственноеЛицо)
                    .String("Лицевой счет заказчика", v => v.НомерЛицевогоСчетаЗаказчика).HideByDefault()
                .AddModificationTimes()
                .AddОбщие(forAdmin: false)
                .StartCategory("Извещение")
                    .Извещение__НомерЗакупки()
                    .SinglelineString("Название закупки", x => x.Название_закупки)
                    .DecimalSumm("Начальная цена закупки", x => x.Начальная_цена_закупки, "{0:#,0.00}")
                    .DecimalSumm("Запланировано выплатить в выбранном году по закупке", 
                        x => x.Запланировано_выплатить_в_году_по_закупке, "{0:#,0.00}").HideByDefault()
                    .Date("Дата публикации", x => x.Дата_публикации).HideByDefault()
                    .Enum("Совместные торги", x => x.СовместныеТорги).HideByDefault()
                    .Извещение__Размещается_у_СМП_и_СОНО()
                    .Извещение__Требования223()
                    .Извещение__ПривлекающимСМП()
                    .Извещение__TargetArticle()
                    .String("ОКВЭД2", x => x.ОКВЭД)
                        .SeparatedTextFilter(";")
                        .HideByDefault()
                    .String("Примечание", x => x.Примечание).HideByDefault()
                    .Date("Срок исполнения контракта", x => x.Срок_исполнения_контракта).HideByDefault()
                    .Bool("Предоставляются преференции ТРУ из ТС", x => x.Предоставляются_преференции_ТРУ_из_ТС)
                            .HideByDefault()
                    .String("Место поставки", x => x.Места_поставки)
                        .SeparatedTextFilter("; ", new TextSearchOptions { IgnoreW = true }).HideByDefault()
                    .String("Место поставки (ГАР)", c => c.Места_поставки_Гар)
                        .SeparatedTextFilter("; ", new TextSearchOptions { IgnoreW = true }).HideByDefault()
                    .String("Место поставки(код КЛАДР)", c => c.Коды_кладр)
                        .SeparatedTextFilter("; ", new TextSearchOptions { IgnoreW = true }).HideByDefault()
                    .String("Срок поставки", c => c.Срок_поставки).HideByDefault()
                    .Bool("Невозможно определить количество", c => c.Невозможно_определить_количество).HideByDefault()
                    .Bool("Преференции УИС", c => c.ПреференцииУИС).HideByDefault()
                    .Bool("Преференции организациям инвалидов", c => c.ПриоритетОрганизациямИнвалидов).HideByDefault()
                    .String("Номер бюджетного обязательства", c => c.Номер_Бюджетного_Обязательства).HideByDefault()
                    .Date("Дата бюджетного обязательства", c => c.Дата_Бюджетного_Обязательства).HideByDefault()
                    .Object("Организатор совместных торгов", c => c.Организатор_совместных_торгов).HideByDefault()
                    .String("ЭТП", c => c.ЭТП_name).HideByDefault()


                .StartCategory("Проведение")

                .Date("Дата проведения", x => x.Дата_проведения)
                .Enum("Результат проведения", x => x.Результат_проведения)
                .Bool("Проведена", x => x.Проведена)
                    .HideByDefault()
                .Int("Количество поступивших заявок", c => c.Количество_поступивших_заявок)
                    .SumAggregator()
                .Int("Количество недопущенных заявок", c => c.Количество_недопущенных_заявок)
                    .SumAggregator()
                .String("Номер протокола", c => c.Номер_протокола)
                .Bool("Необходимо применить антидемпинговые меры", c => c.НеобходимоПрименитьАнтидемпинговыеМеры)
                    .Hint("Необходимо применить антидемпинговые меры (ст. 37 44-ФЗ)")
                .Int("Количество отозванных заявок", c => c.Количество_отозванных_заявок)
                    .SumAggregator().HideByDefault()
                .Int("Количество неявившихся на аукцион", c => c.Количество_неявившихся_на_аукцион)
                    .SumAggregator().HideByDefault()
                .ContinueCategory("Извещение")
                .AddРеестровыйНомерЗакупкиВЕис()

                .StartCategory("Контракт")
                .DecimalSumm("Запланировано выплатить в выбранном году по контракту", c => c.Запланировано_выплатить_в_году_по_контракту, "{0:#,0.00}").HideByDefault()
                .String("Объекты закупки", c => c.Спецификации).HideByDefault()
                .Bool("Заключен контракт", c => c.Заключен_контракт)
                .String("Номер контракта", c => c.Номер_контракта)
                    .CompareOnCellValue(Costs.Infrastructure.Tools.StringAsNumberComparer.Compare)
                    .HideByDefault()
                .String("Внутренний номер контракта", c => c.Внутренний_номер_контракта)
                    .CompareOnCellValue(Costs.Infrastructure.Tools.StringAsNumberComparer.Compare)
                    .HideByDefault()
                .AddРеестровыйНомерКонтрактаВЕис()
                        .HideByDefault()
                .Date("Дата заключения контракта", c => c.Дата_заключения_контракта).HideByDefault()
                .DecimalSumm("Начальная сумма контракта", c => c.Контракт_НМЦК, "{0:#,0.00}").HideByDefault()
                .DecimalSumm("Сумма контракта", c => c.Сумма_контракта, "{0:#,0.00}").HideByDefault()
                .Bool("Без бумажного договора", c => c.Без_бумажного_договора).HideByDefault()
                .DecimalSumm("Изменение суммы контракта доп. соглашениями",
                    c => c.Изменение_суммы_контракта_доп_соглашениями, "{0:#,0.00}")
                        .HideByDefault()
                .Date("Начало действия контракта", c => c.Начало_действия_контракта).HideByDefault()
                .Date("Окончание действия контракта", c => c.Окончание_действия_контракта).HideByDefault()
                .String("Примечание", c => c.Примечание_контракта).HideByDefault()
                .Date("Дата заключения последнего доп. соглашения", c => c.Дата_заключения_последнего_доп_соглашения)
                    .HideByDefault()
                .String("Документ, подтверждающий основание заключения контракта",
                    c => c.Реквизиты_документа_подтверждающего_основание_заключения_контракта)
                        .HideByDefault()
                .String("Размер аванса", c => c.Размер_аванса_в_контракте).HideByDefault()
                .DecimalSumm("Значение НДС", c => c.НДС, "{0:#,0.00}").HideByDefault()
                .DecimalSumm("Сумма контракта с учетом расторжения", c => c.Сумма_контракта_с_учетом_расторжения, "{0:#,0.00}")
                    .HideByDefault()
                .Decimal("Процент работ по субподряду", c => c.Процент_работ_по_субподряду, "{0:#,0.00}")
                    .HideByDefault()
                .DecimalSumm("Стоимость работ по субподряду", c => c.Стоимость_работ_по_субподряду, "{0:#,0.00}")
                    .HideByDefault()
                .String("Этапы контракта", c => c.ЭтапыКонтракта).HideByDefault()
                .String("Страна производителя", c => c.СтранаПроизводителя).SeparatedTextFilter(", ").HideByDefault()
                .Enum("Способ обеспечения исполнения контракта", c => c.СпособОбеспеченияИсполненияКонтрактаВКонтракте).HideByDefault()
                .Bool("Гарантия качества ТРУ", c => c.ГарантииКачестваТРУ).HideByDefault()
                .String("Основание заключения контракта у единственного поставщика", c =>
                    c.Основание_заключения_контракта_у_единственного_поставщика).HideByDefault()
                .Bool("Контракт закрыт в ЕИС",c=>c.Контракт_закрыт_на_сайте_госзакупок).HideByDefault()
                .DecimalSumm("Сумма экономии", c => c.Сумма_экономии, "{0:#,0.00}").HideByDefault()
                .DecimalSumm("Сумма экономии в выбранном году", c => c.Сумма_экономии_в_выбранном_году,
                    "{0:#,0.00}").HideByDefault()
                .AddToКонтрактВЗакупки<ЗакупкаDto>()

                .Enum("Статус поставщика в контракте", c => c.СтатусПоставщика).HideByDefault()
                .StartCategory("Исполнение")
            .Исполнение__Base()
                    .DecimalSumm("Осталось поставить на сумму", c => c.Осталось_поставить_на_сумму, "{0:#,0.00}").HideByDefault()
                .Date("Дата расторжения контракта", c => c.Дата_расторжения_контракта).HideByDefault()
                .AddПричинаРасторженияКонтракта()
                .Date("Дата полной оплаты", c => c.Дата_полной_оплаты).HideByDefault()
                .DecimalSumm("Начисленная за выбранный год неустойка", c => c.ПениИШтрафы, "{0:#,0.00}").HideByDefault()
                .DecimalSumm("Осталось оплатить поставки на сумму", c => c.Осталось_оплатить_поставки_на_сумму, "{0:#,0.00}").HideByDefault()
                .Date("Дата последней поставки", c => c.Дата_последней_поставки).HideByDefault()
                .Date("Дата последней оплаты", c => c.Дата_последней_оплаты).HideByDefault()
                .AddИнформацияОПоставщике();
        }
    }
}
