/*
 * Builds the column set for a grid whose rows are plan-schedule positions wrapped in a
 * ListElement, so every column reads its value from x.Element. The financial-year data source and
 * the financing delegate are captured by the column lambdas, so they are read each time the grid
 * evaluates a cell. While the year source is invalid, the payment and financing columns show null.
 * The multi-valued columns join their lists with ", " and filter on that same separator. The
 * settings argument is not used by any column.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.ПГ20;
using Costs.Infrastructure.Настройки;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланГрафик20.Позиция
{
    /// <summary>
    /// Columns of the plan-schedule positions grid (rows wrap a position in a ListElement, as in
    /// ПозицииПланаЗакупок223ColumnBuilder.CreateColumnBuilderViaListElement).
    /// </summary>
    public static partial class ПозицииПланаГрафикаЗакупокColumnBuilder
    {
        /// <summary>
        /// The payment sums are relative to the given financial year, as in the ForSelect columns; the
        /// financing used is read by the position's ИКЗ and that year through the given delegate (no
        /// column value without one). The settings are taken for the callers' signature; no column
        /// depends on them.
        /// </summary>
        public static ColumnBuilder<ListElement<ПозицияПланаГрафикаЗакупок>> CreateПозицииПланаГрафикаЗакупокColumnBuilderViaListElement(
            IDataSource<int> финансовыйГод, IModuleSettings settings, Func<string, int, decimal?> использованоФинОбеспечение)
        {
            // The four payment columns split a financial year Y into Y, Y+1, Y+2 and everything
            // after Y+2, so together they cover every year from Y on. The financing column also
            // shows null when no delegate is passed. The position list is sorted ascending by "№"
            // until the user sorts on another column. The registry number and centralized-purchase
            // columns exist but start hidden. A null department list is replaced with an empty
            // sequence, so that cell shows an empty string instead of failing.
            return new ColumnBuilder<ListElement<ПозицияПланаГрафикаЗакупок>>()
                .Int("№", x => x.Element.Номер).Place(ColumnPlacement.Left).Width(50)
                .SortByDefault(SortOrder.Ascending)
                .String("ИКЗ", x => x.Element.Икз)
                .String("Реестровый номер", x => x.Element.РеестровыйНомер).HideByDefault()
                .String("Наименование объекта закупки", x => x.Element.НаименованиеОбъектаЗакупки)
                .Int("Год размещения извещения", x => x.Element.ГодРазмещенияИзвещения)
                .DecimalSumm("НМЦК", x => x.Element.CalculateНМЦК(), "{0:#,0.00}")
                .DecimalSumm("План оплат на финансовый год", x => финансовыйГод.IsValid ? x.Element.GetЗапланированоВыплатитьВГоду(финансовыйГод.Value) : null, "{0:#,0.00}")
                .DecimalSumm("План оплат на первый плановый год", x => финансовыйГод.IsValid ? x.Element.GetЗапланированоВыплатитьВГоду(финансовыйГод.Value + 1) : null, "{0:#,0.00}")
                .DecimalSumm("План оплат на второй плановый год", x => финансовыйГод.IsValid ? x.Element.GetЗапланированоВыплатитьВГоду(финансовыйГод.Value + 2) : null, "{0:#,0.00}")
                .DecimalSumm("План оплат на последующие года", x => финансовыйГод.IsValid ? x.Element.GetЗапланированоВыплатитьПослеГода(финансовыйГод.Value + 2) : null, "{0:#,0.00}")
                .DecimalSumm("Использовано фин. обеспечения в финансовом году", x => финансовыйГод.IsValid && использованоФинОбеспечение != null ? использованоФинОбеспечение(x.Element.Икз, финансовыйГод.Value) : null, "{0:#,0.00}")
                .String("ОКПД2", x => string.Join(", ", GetОкпдListВПланировании(x.Element))).SeparatedTextFilter(", ")
                .String("Группа ОКПД2", x => x.Element.GetГруппаОКПД2()).Width(80)
                .String("КБК", x => string.Join(", ", GetКБКListВПланировании(x.Element).Select(k => k.ToString()))).SeparatedTextFilter(", ")
                .String("Вид расходов", x => string.Join(", ", GetВидРасходовListВПланировании(x.Element))).SeparatedTextFilter(", ")
                .String("Коды статей", x => string.Join(", ", GetКодыСтатейПлановОплат(x.Element))).SeparatedTextFilter(", ")
                .String("Источники финансирования", x => string.Join(", ", GetИсточникиФинансированияПлановОплат(x.Element))).SeparatedTextFilter(", ")
                .String("Подразделения", x => string.Join(", ", (GetПодразделениеList(x.Element) ?? Enumerable.Empty<Costs.Domain.Справочники.Подразделение>()).Select(p => p.Название))).SeparatedTextFilter(", ")
                .Bool("Централизованная закупка", x => x.Element.ЦентрализованнаяЗакупка).HideByDefault();
        }
    }
}
