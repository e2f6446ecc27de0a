/*
 * Configures the grid columns for ПозицияПланаЗакупок223 rows on two fluent ColumnBuilder chains:
 * one over ListElement wrappers, used by the list control, and one over bare items for a selection
 * grid. Columns that hold several codes are built by three private helpers. Each helper collects
 * values from a child collection, drops blank ones, then sorts and de-duplicates them. The results
 * are joined with ", ", and the same separator is given to SeparatedTextFilter so the filter can
 * split the cell text back into single codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ПЗ223;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Presentation.Properties;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции
{
	public static class ПозицииПланаЗакупок223ColumnBuilder
	{	
        /// <summary>
        /// Rows are ListElement wrappers, so every selector reads the item through x.Element.
        /// </summary>
        public static ColumnBuilder<ListElement<ПозицияПланаЗакупок223>> CreateColumnBuilderViaListElement ()
        {
            return new ColumnBuilder<ListElement<ПозицияПланаЗакупок223>>()

                .Bool("Размещается у СМП", x => x.Element.ЗакупкаСМП)

                .Int("Порядковый номер", x => x.Element.ПорядковыйНомер)

                .String("ОКВЭД2", x => string.Join(", ", GetОквэдListВПланировании(x.Element))).SeparatedTextFilter(", ")

                .String("ОКПД2", x => string.Join(", ", GetОкпдListВПланировании(x.Element))).SeparatedTextFilter(", ")

                .String("Предмет договора", x => x.Element.ПредметДоговора)
                .String("Минимальные требования", x => x.Element.МинимальныеТребования)
                .Decimal("НМЦК", x => x.Element.НМЦК, "{0:#,0.00}")

                .Date("Период размещения извещения", x => x.Element.ПериодРазмещенияИзвещения)

                .Date("Срок исполнения договора", x => x.Element.СрокИсполненияДоговора)

                .Bool("Закупка в электронной форме", x => x.Element.ЗакупкаВЭлектроннойФорме)

                .Bool("Долгосрочная позиция", x => x.Element.ДолгосрочнаяПозиция)

                .String("КБК", x => string.Join(", ", GetКБКListВПланировании(x.Element))).SeparatedTextFilter(", ")

                .String("Причина изменения", x => x.Element.ПричинаИзменения)

                .Enum("Статус закупки", x => x.Element.СтатусЗакупки)

                .Int("Идентификатор позиции", x => x.Element.Id)
                .Bool("Закупка не учитывается в соответствии с п.7 ПП РФ от 11.12.2014 № 1352", x => x.Element.НеУчитывается)
                .String("Способ закупки", x => x.Element.СпособРазмещения);
        }

        /// <summary>
        /// Nulls and whitespace-only codes are dropped before sorting. Distinct then runs on the
        /// sorted sequence, so the result stays in order. For example, codes "B", null, "A", "B"
        /// give "A", "B".
        /// </summary>
        private static IEnumerable<string> GetОквэдListВПланировании (ПозицияПланаЗакупок223 позиция)
	    {
	        return
	            позиция.Спецификации
	                .Select(x => x.ОКВЭД2)
	                .Where(x => !string.IsNullOrWhiteSpace(x))
	                .OrderBy(x => x)
	                .Distinct();
	    }


        /// <summary>
        /// A null КБК becomes null through ?. and is then removed by the blank filter. The other
        /// values go through ToString before they are sorted as text.
        /// </summary>
        private static IEnumerable<string> GetКБКListВПланировании(ПозицияПланаЗакупок223 позиция)
        {
            return
                позиция.ПланыОплат
                    .Select(x => x.КБК?.ToString())
                    .Where(x => !string.IsNullOrWhiteSpace(x))
                    .OrderBy(x => x)
                    .Distinct();
        }

        /// <summary>
        /// Works the same way as GetОквэдListВПланировании, but reads ОКПД2 from the same
        /// Спецификации collection.
        /// </summary>
        private static IEnumerable<string> GetОкпдListВПланировании(ПозицияПланаЗакупок223 позиция)
        {
            return
                позиция.Спецификации
                    .Select(x => x.ОКПД2)
                    .Where(x => !string.IsNullOrWhiteSpace(x))
                    .OrderBy(x => x)
                    .Distinct();
        }

        /// <summary>
        /// The lambdas capture финансовыйГод, so IsValid and Value are read each time a cell value
        /// is computed, not once when the builder is made. Take year N: the columns use N, N+1, N+2
        /// and everything after N+2. While the source is not valid, all four columns give null.
        /// </summary>
        public static ColumnBuilder<ПозицияПланаЗакупок223> CreateColumnBuilderForSelect(IDataSource<int> финансовыйГод)
        {
            // Modifier calls such as Place, Width and SortByDefault come right after the column
            // they set up in this chain.
            return new ColumnBuilder<ПозицияПланаЗакупок223>()
                .Int("№", x => x.ПорядковыйНомер).Place(ColumnPlacement.Left).Width(50)
                .String("Предмет договора", x => x.ПредметДоговора)
                .Date("Период размещения извещения", x => x.ПериодРазмещенияИзвещения)
                .SortByDefault(SortOrder.Ascending)
                .DecimalSumm("План оплат на финансовый год", x => финансовыйГод.IsValid ? x.GetЗапланированоВыплатитьВГоду(финансовыйГод.Value) : null, "{0:#,0.00}")
                .DecimalSumm("План оплат на первый плановый год", x => финансовыйГод.IsValid ? x.GetЗапланированоВыплатитьВГоду(финансовыйГод.Value + 1) : null, "{0:#,0.00}")
                .DecimalSumm("План оплат на второй плановый год", x => финансовыйГод.IsValid ? x.GetЗапланированоВыплатитьВГоду(финансовыйГод.Value + 2) : null, "{0:#,0.00}")
                .DecimalSumm("План оплат на последующие года", x => финансовыйГод.IsValid ? x.GetЗапланированоВыплатитьПослеГода(финансовыйГод.Value + 2) : null, "{0:#,0.00}")
                .String("Группа ОКПД2", x => x.GetГруппаОКПД2())
                .Width(80);
        }
    }
}
