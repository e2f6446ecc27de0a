/*
 * Defines the columns of the planned-purchases list for ЗакупкаDto rows as one fluent chain on a
 * ColumnBuilder, which the method returns. Columns are declared in the order of the calls and
 * grouped into the categories Общее, Извещение, Проведение, Контракт and Исполнение. Each column
 * pairs a caption with a selector on the DTO. Most columns carry HideByDefault, while those
 * without it, such as ИКЗ, the purchase name, the initial price and the publication and holding
 * dates, start visible. The module settings passed in decide whether three of the columns are
 * shown at all.
 */
using System;
using Costs.Domain.Закупки;
using Costs.Infrastructure.Настройки;
using Costs.Infrastructure.Tools;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.GroupList.Filters;

namespace Costs.Presentation.Forms.ЗакупкаList
{
    internal static partial class ЗакупкаColumnBuilderFactory
    {
        /// <summary>
        /// AddСпособЗакупки receives the builder right after the identifier column and before Закон
        /// is added, and the rest of the chain continues on the builder it returns.
        /// ContinueCategory("Извещение") comes after the Проведение block, so the delivery term,
        /// contract deadline, СМП/СОНО and joint-bidding columns go under Извещение. The flags
        /// КатегорииРасходов, Подразделения and ОтветственноеЛицо feed ShowIf for three columns.
        /// Contract number columns compare cell values with StringAsNumberComparer.Compare, and the
        /// application counts use SumAggregator. The separated-text filters use ", " for КБК, "; "
        /// for the delivery places and ";" for ОКВЭД2. The other separated-text filters keep their
        /// default separator.
        /// </summary>
        public static ColumnBuilder<ЗакупкаDto> CreateЗакупкаDtoColumnBuilderForDXПланируемые(IModuleSettings moduleSettings) =>
                  AddСпособЗакупки(new ColumnBuilder<ЗакупкаDto>()
        .StartCategory("Общее")
        .Int("Идентификатор закупки", x => x.Id).HideByDefault())
        .Enum("Закон", x => x.Закон).HideByDefault()
        .Object("Заказчик", x => x.Заказчик).HideByDefault()
        .String("КБК", x => x.КБК).SeparatedTextFilter(", ", new TextSearchOptions
        {
            IgnoreW = true
        }).HideByDefault()
        .String("Источники финансирования", x => x.Источники_финансирования).SeparatedTextFilter().HideByDefault()
        .String("Виды расходов", x => x.Виды_расходов).SeparatedTextFilter().HideByDefault()
        .String("Категория расходов", x => x.Категория_расходов_закупки).HideByDefault().ShowIf(moduleSettings.КатегорииРасходов)
        .Bool("Закупка отменена", x => x.Закупка_отменена).HideByDefault()
        .String("Уникальный номер позиции в плане-графике", x => x.Номер_позиции_в_ПГ).HideByDefault()
        .Long("Номер позиции в плане закупок", x => x.Номер_закупки_в_рамках_ППЗ).HideByDefault()
        .Bool("Многолотовая", x => x.Многолотовая).HideByDefault()
        .String("ИКЗ", x => x.ИКЗ).Width(220)
        .String("Подразделения", x => x.Подразделения).SeparatedTextFilter().HideByDefault().ShowIf(moduleSettings.Подразделения)
        .Object("Ответственное лицо", x => x.Ответственное_лицо).HideByDefault().ShowIf(moduleSettings.ОтветственноеЛицо)
        .String("Лицевой счет заказчика", x => x.НомерЛицевогоСчетаЗаказчика).HideByDefault()
        .AddModificationTimes(false)
        .AddОбщие()
        .StartCategory("Извещение")
        .Извещение__НомерЗакупки()
        .SinglelineString("Название закупки", x => x.Название_закупки)
        .DecimalSumm("Начальная цена закупки", x => x.Начальная_цена_закупки)
        .DecimalSumm("Запланировано выплатить в выбранном году по закупке", x => x.Запланировано_выплатить_в_году_по_закупке).HideByDefault()
        .Date("Дата публикации", x => x.Дата_публикации)
        .String("ОКВЭД2", x => x.ОКВЭД).SeparatedTextFilter(";").HideByDefault()
        .String("Примечание", x => x.Примечание).HideByDefault()
        .Bool("Предоставляются преференции ТРУ из ТС", x => x.Предоставляются_преференции_ТРУ_из_ТС).HideByDefault()
        .String("Место поставки", x => x.Места_поставки).SeparatedTextFilter("; ", new TextSearchOptions
        {
            IgnoreW = true
        }).HideByDefault()
        .String("Место поставки (ГАР)", x => x.Места_поставки_Гар).SeparatedTextFilter("; ", new TextSearchOptions
        {
            IgnoreW = true
        }).HideByDefault()
        .String("Место поставки(код КЛАДР)", x => x.Коды_кладр).SeparatedTextFilter("; ", new TextSearchOptions
        {
            IgnoreW = true
        }).HideByDefault()
        .AddРеестровыйНомерЗакупкиВЕис().HideByDefault()
        .Bool("Невозможно определить количество", x => x.Невозможно_определить_количество).HideByDefault()
        .Bool("Преференции УИС", x => x.ПреференцииУИС).HideByDefault()
        .Bool("Преференции организациям инвалидов", x => x.ПриоритетОрганизациямИнвалидов).HideByDefault()
        .String("Номер бюджетного обязательства", x => x.Номер_Бюджетного_Обязательства).HideByDefault()
        .Date("Дата бюджетного обязательства", x => x.Дата_Бюджетного_Обязательства).HideByDefault()
        .Object("Организатор совместных торгов", x => x.Организатор_совместных_торгов).HideByDefault()
        .String("ЭТП", x => x.ЭТП_name).HideByDefault()
        .StartCategory("Проведение")
        .Date("Дата проведения", x => x.Дата_проведения)
        .Enum("Результат проведения", x => x.Результат_проведения).HideByDefault()
        .String("Номер протокола", x => x.Номер_протокола).HideByDefault()
        .Bool("Проведена", x => x.Проведена).HideByDefault()
        .Bool("Необходимо применить антидемпинговые меры", x => x.НеобходимоПрименитьАнтидемпинговыеМеры).Hint("Необходимо применить антидемпинговые меры (ст. 37 44-ФЗ)").HideByDefault()
        .Int("Количество поступивших заявок", x => x.Количество_поступивших_заявок).SumAggregator().HideByDefault()
        .Int("Количество недопущенных заявок", x => x.Количество_недопущенных_заявок).SumAggregator().HideByDefault()
        .Int("Количество отозванных заявок", x => x.Количество_отозванных_заявок).SumAggregator().HideByDefault()
        .Int("Количество неявившихся на аукцион", x => x.Количество_неявившихся_на_аукцион).SumAggregator().HideByDefault()
        .ContinueCategory("Извещение")
        .String("Срок поставки", x => x.Срок_поставки)
        .Date("Срок исполнения контракта", x => x.Срок_исполнения_контракта)
        .Bool("Размещается у СМП и СОНО", x => x.Размещается_у_СМП_и_СОНО_Агрегированное)
        .Enum("Совместные торги", x => x.СовместныеТорги)
        .StartCategory("Контракт")
        .DecimalSumm("Запланировано выплатить в выбранном году по контракту", x => x.Запланировано_выплатить_в_году_по_контракту).HideByDefault()
        .String("Объекты закупки", x => x.Спецификации).HideByDefault()
        .Bool("Заключен контракт", x => x.Заключен_контракт).HideByDefault()
        .String("Номер контракта", x => x.Номер_контракта).CompareOnCellValue(StringAsNumberComparer.Compare).HideByDefault()
        .String("Внутренний номер контракта", x => x.Внутренний_номер_контракта).CompareOnCellValue(StringAsNumberComparer.Compare).HideByDefault()
        .AddРеестровыйНомерКонтрактаВЕис().HideByDefault()
        .Date("Дата заключения контракта", x => x.Дата_заключения_контракта).HideByDefault()
        .DecimalSumm("Начальная сумма контракта", x => x.Контракт_НМЦК).HideByDefault()
        .DecimalSumm("Сумма контракта", x => x.Сумма_контракта).HideByDefault()
        .Bool("Без бумажного договора", x => x.Без_бумажного_договора).HideByDefault()
        .DecimalSumm("Изменение суммы контракта доп. соглашениями", x => x.Изменение_суммы_контракта_доп_соглашениями).HideByDefault()
        .Date("Начало действия контракта", x => x.Начало_действия_контракта).HideByDefault()
        .Date("Окончание действия контракта", x => x.Окончание_действия_контракта).HideByDefault()
        .String("Примечание", x => x.Примечание_контракта).HideByDefault()
        .Date("Дата заключения последнего доп. соглашения", x => x.Дата_заключения_последнего_доп_соглашения).HideByDefault()
        .String("Документ, подтверждающий основание заключения контракта", x => x.Реквизиты_документа_подтверждающего_основание_заключения_контракта).HideByDefault()
        .String("Размер аванса", x => x.Размер_аванса_в_контракте).HideByDefault()
        .DecimalSumm("Значение НДС", x => x.НДС).HideByDefault()
        .DecimalSumm("Сумма контракта с учетом расторжения", x => x.Сумма_контракта_с_учетом_расторжения).HideByDefault()
        .Decimal("Процент работ по субподряду", x => x.Процент_работ_по_субподряду).HideByDefault()
        .DecimalSumm("Стоимость работ по субподряду", x => x.Стоимость_работ_по_субподряду).HideByDefault()
        .String("Этапы контракта", x => x.ЭтапыКонтракта).HideByDefault()
        .String("Страна производителя", x => x.СтранаПроизводителя).SeparatedTextFilter().HideByDefault()
        .Enum("Способ обеспечения исполнения контракта", x => x.СпособОбеспеченияИсполненияКонтрактаВКонтракте).HideByDefault()
        .Bool("Гарантия качества ТРУ", x => x.ГарантииКачестваТРУ).HideByDefault()
        .String("Основание заключения контракта у единственного поставщика", x => x.Основание_заключения_контракта_у_единственного_поставщика).HideByDefault()
        .Bool("Контракт закрыт в ЕИС", x => x.Контракт_закрыт_на_сайте_госзакупок).HideByDefault()
        .DecimalSumm("Сумма экономии", x => x.Сумма_экономии).HideByDefault()
        .DecimalSumm("Сумма экономии в выбранном году", x => x.Сумма_экономии_в_выбранном_году).HideByDefault()
        .AddToКонтрактВЗакупки<ЗакупкаDto>()
        .Enum("Статус поставщика в контракте", x => x.СтатусПоставщика).HideByDefault()
        .StartCategory("Исполнение")
        .Исполнение__Base()
        .DecimalSumm("Осталось поставить на сумму", x => x.Осталось_поставить_на_сумму).HideByDefault()
        .Date("Дата расторжения контракта", x => x.Дата_расторжения_контракта).HideByDefault()
        .AddПричинаРасторженияКонтракта<ЗакупкаDto>()
        .Date("Дата полной оплаты", x => x.Дата_полной_оплаты).HideByDefault()
        .DecimalSumm("Начисленная за выбранный год неустойка", x => x.ПениИШтрафы).HideByDefault()
        .DecimalSumm("Осталось оплатить поставки на сумму", x => x.Осталось_оплатить_поставки_на_сумму).HideByDefault()
        .AddИнформацияОПоставщике();
    }
}
