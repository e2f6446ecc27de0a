/*
 * Builds the column set for a grid of ЗакупкаDto rows that also shows contract data, as one fluent
 * chain on a ColumnBuilder. The chain groups the columns under the categories "Общее",
 * "Извещение", "Проведение", "Контракт" and "Исполнение", then reopens "Контракт" for the last
 * column. Columns that follow a StartCategory or ContinueCategory call sit under that category
 * until the next such call, so moving a line can change its group. Most columns are hidden by
 * default. The category-of-expenses, subdivisions and responsible-person columns are also passed a
 * flag from the given IModuleSettings through ShowIf, and moduleSettings is read only there.
 */
using System.ComponentModel.DataAnnotations;
using Costs.Infrastructure.Tools;
using Costs.Domain.Закупки;
using Costs.Infrastructure.Настройки;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.GroupList.Filters;

namespace Costs.Presentation.Forms.ЗакупкаList
{
    internal static partial class ЗакупкаColumnBuilderFactory
    {
        #region Расширенный список для грида с предварительном задействованием контрактов

        /// <summary>
        /// Создает построитель колонок для грида закупок, включая колонки с информацией о контрактах
        /// </summary>
        /// <returns>Созданный построитель</returns>
        public static ColumnBuilder<ЗакупкаDto> CreateЗакупкаDtoColumnBuilderForDXСКонтрактами(IModuleSettings  moduleSettings)
        {
            // Each call returns the builder, and the modifiers after a column (HideByDefault,
            // SeparatedTextFilter, Width, Hint, SumAggregator, CompareOnCellValue) are chained
            // straight after that column's call, so their order relative to the column calls
            // matters. The separator passed to SeparatedTextFilter varies by column (", ", ";" or
            // "; ") and has to match how that property's text is joined. Money columns use
            // "{0:#,0.00}", which groups thousands and keeps two decimals: 1234567.5 shows as
            // 1,234,567.50 under the invariant culture. The contract's internal number and subject
            // columns are compared through StringAsNumberComparer.Compare.
            return new ColumnBuilder<ЗакупкаDto>()

                       //Общие

                       .StartCategory("Общее")
                       .Int("Идентификатор закупки", x => x.Id).HideByDefault()
                       .AddСпособЗакупки()
                       .Enum("Закон", x => x.Закон).HideByDefault()
                       .Object("Заказчик", x => x.Заказчик).HideByDefault()
                       .String("КБК", x => x.КБК).SeparatedTextFilter(", ").HideByDefault()
                       .String("Источники финансирования", x => x.Источники_финансирования).SeparatedTextFilter(", ").HideByDefault()
                       .String("Виды расходов", x => x.Виды_расходов).SeparatedTextFilter(", ").HideByDefault()
                       .String("Категория расходов", x => x.Категория_расходов_закупки).HideByDefault().ShowIf(moduleSettings.КатегорииРасходов)
                       .Bool("Закупка отменена", x => x.Закупка_отменена).HideByDefault()
                       .String("Уникальный номер позиции в плане-графике", x => x.Номер_позиции_в_ПГ).HideByDefault()
                       .Long("Номер позиции в плане закупок", x => x.Номер_закупки_в_рамках_ППЗ).HideByDefault()
                       .Bool("Многолотовая", x => x.Многолотовая).HideByDefault()
                       .String("ИКЗ", x => x.ИКЗ).Width(220)
                       .String("Подразделения", x => x.Подразделения).SeparatedTextFilter(", ").HideByDefault().ShowIf(moduleSettings
                                                                                                                           .Подразделения)
                       .Object("Ответственное лицо", x => x.Ответственное_лицо).HideByDefault().ShowIf(moduleSettings.ОтветственноеЛицо)
                       .String("Лицевой счет заказчика", x => x.НомерЛицевогоСчетаЗаказчика).HideByDefault()
                       .AddModificationTimes()
                       .AddОбщие(false)

                       //Извещение

                       .StartCategory("Извещение")
                       .SinglelineString("Название закупки", x => x.Название_закупки).HideByDefault()
                       .DecimalSumm("Начальная цена закупки", x => x.Начальная_цена_закупки, "{0:#,0.00}").HideByDefault()
                       .DecimalSumm("Запланировано выплатить в выбранном году по закупке", x => x.Запланировано_выплатить_в_году_по_закупке,
                                    "{0:#,0.00}").HideByDefault()
                       .Date("Дата публикации", x => x.Дата_публикации).HideByDefault()
                       .Enum("Совместные торги", x => x.СовместныеТорги).HideByDefault()
                       .Извещение__НомерЗакупки().HideByDefault()
                       .Извещение__Размещается_у_СМП_и_СОНО().HideByDefault()
                       .Извещение__Требования223().HideByDefault()
                       .Извещение__ПривлекающимСМП().HideByDefault()
                       .Извещение__TargetArticle()
                       .String("ОКВЭД2", x => x.ОКВЭД).SeparatedTextFilter(";").HideByDefault()
                       .String("Примечание", x => x.Примечание).HideByDefault()
                       .Date("Срок исполнения контракта", x => x.Срок_исполнения_контракта).HideByDefault()
                       .Bool("Предоставляются преференции ТРУ из ТС", x => x.Предоставляются_преференции_ТРУ_из_ТС).HideByDefault()
                       .Bool("Запрет на иностранные товары", x => x.ЗапретНаИностранныеТовары).HideByDefault()
                       .String("Место поставки", x => x.Места_поставки).SeparatedTextFilter("; ", new TextSearchOptions { IgnoreW = true })
                       .HideByDefault()
                       .String("Место поставки (ГАР)", x => x.Места_поставки_Гар).SeparatedTextFilter("; ", new TextSearchOptions { IgnoreW = true })
                       .HideByDefault()
                       .String("Место поставки(код КЛАДР)", x => x.Коды_кладр).SeparatedTextFilter("; ", new TextSearchOptions { IgnoreW = true })
                       .HideByDefault()
                       .String("Срок поставки", x => x.Срок_поставки).HideByDefault()
                       .Bool("Невозможно определить количество", x => x.Невозможно_определить_количество).HideByDefault()
                       .Bool("Преференции УИС", x => x.ПреференцииУИС).HideByDefault()
                       .Bool("Преференции организациям инвалидов", x => x.ПриоритетОрганизациямИнвалидов).HideByDefault()
                       .String("Номер бюджетного обязательства", x => x.Номер_Бюджетного_Обязательства).HideByDefault()
                       .Date("Дата бюджетного обязательства", x => x.Дата_Бюджетного_Обязательства).HideByDefault()
                       .AddРеестровыйНомерЗакупкиВЕис()
                       .String("Размер обеспечения заявки", x => x.ОбеспечениеЗаявок).HideByDefault()
                       .String("Размер обеспечения исполнения контракта (извещение)", x => x.РазмерОбеспеченияИсполненияКонтрактаВИзвещении)
                       .HideByDefault()
                       .String("Размер обеспечения гарантии качества (извещение)", x => x.ОбеспечениеГарантииКачестваВИзвещении)
                       .HideByDefault()
                       .String("Нацрежим", x => x.НпаПоСтатье14Строкой).SeparatedTextFilter("; ", new TextSearchOptions { IgnoreW = true })

                       //Проведение

                       .Object("Организатор совместных торгов", x => x.Организатор_совместных_торгов).HideByDefault()
                       .String("ЭТП", x => x.ЭТП_name).HideByDefault()
                       .StartCategory("Проведение")
                       .Date("Дата проведения", x => x.Дата_проведения).HideByDefault()
                       .Enum("Результат проведения", x => x.Результат_проведения).HideByDefault()
                       .String("Номер протокола", x => x.Номер_протокола).HideByDefault()
                       .Bool("Проведена", x => x.Проведена).HideByDefault()
                       .Bool("Необходимо применить антидемпинговые меры", x => x.НеобходимоПрименитьАнтидемпинговыеМеры).Hint(
                           "Необходимо применить антидемпинговые меры (ст. 37 44-ФЗ)").HideByDefault()
                       .Int("Количество поступивших заявок", x => x.Количество_поступивших_заявок).SumAggregator().HideByDefault()
                       .Int("Количество недопущенных заявок", x => x.Количество_недопущенных_заявок).SumAggregator().HideByDefault()
                       .Int("Количество отозванных заявок", x => x.Количество_отозванных_заявок).SumAggregator().HideByDefault()
                       .Int("Количество неявившихся на аукцион", x => x.Количество_неявившихся_на_аукцион).SumAggregator().HideByDefault()
                       .AddРеестровыйНомерКонтрактаВЕис()

                       //Контракт

                       .StartCategory("Контракт")
                       .DecimalSumm("Запланировано выплатить в выбранном году по контракту", x => x.Запланировано_выплатить_в_году_по_контракту,
                                    "{0:#,0.00}").HideByDefault()
                       .String("Объекты закупки", x => x.Спецификации).HideByDefault()
                       .Bool("Заключен контракт", x => x.Заключен_контракт).HideByDefault()
                       .String("Внутренний номер контракта", x => x.Внутренний_номер_контракта)
                       .CompareOnCellValue(StringAsNumberComparer.Compare).HideByDefault()
                       .Date("Дата заключения контракта", x => x.Дата_заключения_контракта).HideByDefault()
                       .DecimalSumm("Начальная сумма контракта", x => x.Контракт_НМЦК, "{0:#,0.00}").HideByDefault()
                       .Bool("Без бумажного договора", x => x.Без_бумажного_договора).HideByDefault()
                       .DecimalSumm("Изменение суммы контракта доп. соглашениями", x => x.Изменение_суммы_контракта_доп_соглашениями,
                                    "{0:#,0.00}").HideByDefault()
                       .Date("Начало действия контракта", x => x.Начало_действия_контракта).HideByDefault()
                       .Date("Окончание действия контракта", x => x.Окончание_действия_контракта).HideByDefault()
                       .String("Примечание", x => x.Примечание_контракта).HideByDefault()
                       .Date("Дата заключения последнего доп. соглашения", x => x.Дата_заключения_последнего_доп_соглашения).HideByDefault()
                       .String("Документ, подтверждающий основание заключения контракта",
                               x => x.Реквизиты_документа_подтверждающего_основание_заключения_контракта).HideByDefault()
                       .String("Размер аванса", x => x.Размер_аванса_в_контракте).HideByDefault()
                       .DecimalSumm("Значение НДС", x => x.НДС, "{0:#,0.00}").HideByDefault()
                       .DecimalSumm("Сумма контракта с учетом расторжения", x => x.Сумма_контракта_с_учетом_расторжения, "{0:#,0.00}")
                       .HideByDefault()
                       .AddГарантииКачестваТРУ()
                       .Decimal("Процент работ по субподряду", x => x.Процент_работ_по_субподряду, "{0:#,0.00}").HideByDefault()
                       .DecimalSumm("Стоимость работ по субподряду", x => x.Стоимость_работ_по_субподряду, "{0:#,0.00}").HideByDefault()
                       .String("Страна производителя", x => x.СтранаПроизводителя).SeparatedTextFilter(", ").HideByDefault()
                       .Enum("Способ обеспечения исполнения контракта", x => x.СпособОбеспеченияИсполненияКонтрактаВКонтракте).HideByDefault()
                       .String("Основание заключения контракта у единственного поставщика",
                               x => x.Основание_заключения_контракта_у_единственного_поставщика)
                       .String("Номер контракта", x => x.Номер_контракта)
                       .String("Предмет контракта", x => x.ПредметКонтракта).CompareOnCellValue(StringAsNumberComparer.Compare)
                       .DecimalSumm("Сумма обеспечения исполнения контракта", x => x.СуммаОбеспеченияИсполненияКонтрактаВКонтракте, "{0:#,0.00}")
                       .HideByDefault()
                       .String("ОКПД2/КТРУ", x => x.ОкпдИлиКтруИзКонтракта).SeparatedTextFilter("; ", new TextSearchOptions {IgnoreW = true})
                       .HideByDefault()

                       .AddРеестровыйНомерКонтрактаВЕис()
                       .AddИнформацияОПоставщике()

                       //Медикаменты

                       .Bool("Закупка лек.препаратов", x => x.Содержит_ЛП)
                       .Bool("Закупка медизделий", x => x.Содержит_Мед_Изделие)

                       //Исполнение

                       .StartCategory("Исполнение")
                       .Исполнение__Base()
                       .Enum("Статус поставщика в контракте", x => x.СтатусПоставщика).HideByDefault()
                       .AddПричинаРасторженияКонтракта()
                       .DecimalSumm("Сумма контракта", x => x.Сумма_контракта, "{0:#,0.00}")
                       .String("Этапы контракта", x => x.ЭтапыКонтракта)
                       .DecimalSumm("Осталось поставить на сумму", x => x.Осталось_поставить_на_сумму, "{0:#,0.00}")
                       .DecimalSumm("Сумма экономии", x => x.Сумма_экономии, "{0:#,0.00}")
                       .DecimalSumm("Сумма экономии в выбранном году", x => x.Сумма_экономии_в_выбранном_году, "{0:#,0.00}")
                       .Date("Дата полной оплаты", x => x.Дата_полной_оплаты).HideByDefault()
                       .Date("Дата расторжения контракта", x => x.Дата_расторжения_контракта).HideByDefault()
                       .DecimalSumm("Начисленная за выбранный год неустойка", x => x.ПениИШтрафы, "{0:#,0.00}").HideByDefault()
                       .DecimalSumm("Осталось оплатить поставки на сумму", x => x.Осталось_оплатить_поставки_на_сумму, "{0:#,0.00}")
                       .HideByDefault()
                       .DecimalSumm("Оплаченнная в выбранном году неустойка", x => x.Оплаченнная_неустойка_в_году_по_дате_документа,
                                    "{0:#,0.00}").HideByDefault()
                       .DecimalSumm("Списанная в выбранном году неустойка", x => x.Списанная_неустойка_в_году, "{0:#,0.00}").HideByDefault()
                       .Date("Дата последней поставки", x => x.Дата_последней_поставки).HideByDefault()
                       .Date("Дата последней оплаты", x => x.Дата_последней_оплаты).HideByDefault()
                       .ContinueCategory("Контракт")

                       //Закрытие
                       .Bool("Контракт закрыт в ЕИС", x => x.Контракт_закрыт_на_сайте_госзакупок);
        }
        #endregion //Расширенный список для грида с предварительном задействованием котнрактов
    }
}
