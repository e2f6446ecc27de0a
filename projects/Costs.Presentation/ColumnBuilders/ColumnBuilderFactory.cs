/*
 * Defines grid columns for several list views through a fluent ColumnBuilder chain. Each column is
 * declared with a caption and a selector over the row type, then tuned with width, placement,
 * default visibility, default sort or a ShowIf toggle. The settings flags passed in are read when
 * the chain is built and decide which optional columns exist. Cell selectors are lambdas, so any
 * delegates or providers they capture run only when a cell value is requested. Every call returns
 * a new builder, so callers never share column state.
 */
using System;
using System.Linq;
using Costs.Infrastructure.Настройки;
using Mirivex.Clr.Standard;
using Mirivex.Controls.GroupList;
using Costs.Domain;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ПГ20;
using Mirivex.UICommon;

namespace Costs.Presentation.ColumnBuilders
{
    internal static class ColumnBuilderFactory
    {
        /// <summary>
        /// The include flag and position id are pinned to the left. The registry number starts
        /// hidden, and rows start sorted by the ЕИС comparison text, descending. The change reason
        /// uses ?., so a row without a reason shows null instead of throwing.
        /// </summary>
        public static ColumnBuilder<ПозицияПланаГрафикаЗакупокPair> CreateПозицияПланаГрафикаЗакупокPairColumnBuilder()
        {
            var result = new ColumnBuilder<ПозицияПланаГрафикаЗакупокPair>()
                .Bool("Включение в изменения", x => x.ВключитьВИзменения)
                    .Place(ColumnPlacement.Left)
                .Int("Идентификатор позиции", x => x.ПозицияЭЭ.Id).Width(140).Place(ColumnPlacement.Left)
                .String("Название", x => x.ПозицияЭЭ.НаименованиеОбъектаЗакупки).Width(300)
                .String("Уникальный номер позиции в плане-графике", x => x.ПозицияЭЭ.РеестровыйНомер).HideByDefault()
                .String("Сравнение с ЕИС", x => x.СравнениеСЕИС).SortByDefault(System.Windows.Forms.SortOrder.Descending)
                .Enum("Тип изменения", x => x.ТипИзменения)
                .StringFunc("Причина изменений", x => x.ПричинаИзменений?.GetDescription())
                .String("Комментарий к изменению", x => x.КомментарийКИзменению);
            return result;
        }

        /// <summary>
        /// The customer column appears only when moduleSettings.Заказчики is true. Both sums use
        /// "{0:#,0.00}": group separators and exactly two decimals, so 1234567.5 becomes
        /// 1,234,567.50 under a culture with comma grouping.
        /// </summary>
        public static ColumnBuilder<TenderPlanDTO> CreateTenderPlanDtoColumnBuilder
            (IModuleSettings moduleSettings)
        {
            var result = new ColumnBuilder<TenderPlanDTO>().
                  String("Название", x => x.Название).
                  Int("Год", x => x.Год).
                  Object("Заказчик", x => x.Заказчик).ShowIf(moduleSettings.Заказчики).
                  String("Уникальный номер плана-графика", x => x.EISNumber).HideByDefault().
                  String("Описание", x => x.Описание).HideByDefault().
                  Date("Дата утверждения", x => x.ДатаУтверждения).
                  Date("Дата создания", x => x.ДатаСоздания).HideByDefault().
                  DecimalSumm("Закупки по п.4 ч.1 ст.93", x => x.Sum300, "{0:#,0.00}").
                  DecimalSumm("Закупки по п.5 ч.1 ст.93", x => x.Sum600, "{0:#,0.00}");
            return result;
        }

        /// <summary>
        /// Follows the same pattern as the tender plan builder, but here the registry number is
        /// visible by default and only the creation date starts hidden.
        /// </summary>
        public static ColumnBuilder<PurchasePlan223DTO> CreatePurchasePlan223DtoColumnBuilder
            (IModuleSettings moduleSettings)
        {
            var result = new ColumnBuilder<PurchasePlan223DTO>().
                  String("Название", x => x.Название).
                  Int("Год", x => x.Год).
                  Date("Дата утверждения", x => x.ДатаУтверждения).
                  String("Уникальный номер плана закупок", x => x.EISNumber).
                  Object("Заказчик", x => x.Заказчик).ShowIf(moduleSettings.Заказчики).
                  Date("Дата создания", x => x.ДатаСоздания).HideByDefault();
            return result;
        }

        public static ColumnBuilder<ListElement<СпецификацияКонтракта>> CreateСпецификацияКонтрактаColumnBuilder
          (IModuleSettings moduleSettings,
          Func<bool> невозможноОпределитьКоличествоProvider, 
          IDataSource<СпособЗакупки> способЗакупкиProvider,
          ЕдиницаИзмеренияЛекарстваHelper _единицаИзмеренияЛекарстваHelper, Func<string, string> getОкпд2Описание)
        {
            // Only this helper is checked up front. The captured provider and delegates are used
            // only when cells are evaluated, so a null there fails later, inside a selector.
            if (_единицаИзмеренияЛекарстваHelper == null) { throw new ArgumentNullException(nameof(_единицаИзмеренияЛекарстваHelper)); }

            // Quantity and unit price use "#,0.00#########", which always shows two decimals and
            // up to eleven: 2.5 shows as 2.50 and 0.123456 as 0.123456. The ОКПД2/КТРУ column
            // prefers ОКПД when both flags are set and yields null when neither is. The country
            // column joins names with ", " and gives null for a null or empty list. The medicine
            // column reads способЗакупкиProvider.Value for each cell.
            var result = new ColumnBuilder<ListElement<СпецификацияКонтракта>>().
                DecimalSumm("Сумма", x => x.Element.Сумма, "{0:#,0.00}").
                DecimalSumm("Сумма НДС", x => x.Element.СуммаНДС, "{0:#,0.00}").
                Decimal("Количество", x => x.Element.Количество, "{0:#,0.00#########}").
                String("Количество текстом", x => x.Element.КоличествоТекстом).
                Decimal("Цена за единицу", z => z.Element.ЦенаЗаЕдиницу, "{0:#,0.00#########}").
                Object("Единица измерения", x => x.Element.ЕдиницаИзмерения).
                Object("Категория расходов", x => x.Element.КатегорияРасходов).ShowIf(moduleSettings.КатегорииРасходов).HideByDefault().
                String("ОКПД2/КТРУ", x => x.Element.ИспользуетсяОКПД2 ? x.Element.ОКПД  : (x.Element.ИспользуетсяКТРУ ? $"{x.Element.КТРУ}" : null)).
                Bool("Мед. изд.", x => x.Element.МедИзделие == МедИзделиеEnum.МедИзделие).
                    HideByDefault().
                StringFunc("ОКПД2 (Описание)", x => x.Element.ИспользуетсяОКПД2 ? getОкпд2Описание(x.Element.ОКПД) : null).
                    HideByDefault().
                Object("Подразделение", x => x.Element.Подразделение).ShowIf(moduleSettings.Подразделения).HideByDefault().
                String("Наименование", x => x.Element.ОписаниеInline).
                StringFunc("Страна происхождения", z => (z.Element.СтраныПроизводителяТовара != null && z.Element.СтраныПроизводителяТовара.Count > 0 ?
                    string.Join(", ", z.Element.СтраныПроизводителяТовара.Select(h => h.Наименование)) : null)).
                StringFunc("Лекарственный препарат", z => _единицаИзмеренияЛекарстваHelper.ToНаименованиеДозировкаУпаковка2(z.Element.GetЛекарственныйПрепарат(), способЗакупкиProvider.Value)).
                Enum("Тип объекта закупки", x => x.Element.ТипОбъектаЗакупки).
                StringFunc("Идентификатор из извещения", x => x.Element.PurchaseObjectSid?.ToString()).
                StringFunc("Нац. режим", x => x.Element.НацРежим.PrintНацРежим()).
                DateFunc("Срок годности", x => x.Element.СрокГодности);
            return result;
        }
    }
}
