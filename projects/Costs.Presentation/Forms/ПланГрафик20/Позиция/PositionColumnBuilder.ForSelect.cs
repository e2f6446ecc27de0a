/*
 * Adds to the partial column-builder class a column set for choosing plan-schedule positions. It
 * shows each position's number, object name and notice year, followed by four payment-plan sums
 * taken relative to a financial year read from a data source. Lists such as ОКПД2, КБК, expense
 * kinds, article codes, funding sources and subdivisions are shown as text joined with ", ". They
 * use the same separator in their text filters, so each listed item can be filtered on.
 */
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.ПГ20;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланГрафик20.Позиция
{
    /// <summary>
    /// Columns of the plan-schedule positions picked for copying to another year (the 44-FZ
    /// counterpart of ПозицииПланаЗакупок223ColumnBuilder.CreateColumnBuilderForSelect).
    /// </summary>
    public static partial class ПозицииПланаГрафикаЗакупокColumnBuilder
    {
        /// <summary>
        /// The payment sums are relative to the given financial year: for 2024 they cover 2024,
        /// 2025, 2026 and everything after 2026; empty while the year is not valid.
        /// </summary>
        public static ColumnBuilder<ПозицияПланаГрафикаЗакупок> CreateПозицияПланГрафикаЗакупокColumnBuilderForSelect(IDataSource<int> финансовыйГод)
        {
            // The sum lambdas read финансовыйГод on each evaluation rather than capturing its
            // value, so the sums follow later changes of the year data source. A null subdivision
            // list is shown as an empty string.
            return new ColumnBuilder<ПозицияПланаГрафикаЗакупок>()
                .Int("№", x => x.Номер).Place(ColumnPlacement.Left).Width(50)
                .String("Наименование объекта закупки", x => x.НаименованиеОбъектаЗакупки)
                .Int("Год размещения извещения", x => x.ГодРазмещенияИзвещения)
                .SortByDefault(SortOrder.Ascending)
                .DecimalSumm("План оплат на финансовый год", x => финансовыйГод.IsValid ? x.GetЗапланированоВыплатитьВГоду(финансовыйГод.Value) : null, "{0:#,0.00}")
                .DecimalSumm("План оплат на первый плановый год", x => финансовыйГод.IsValid ? x.GetЗапланированоВыплатитьВГоду(финансовыйГод.Value + 1) : null, "{0:#,0.00}")
                .DecimalSumm("План оплат на второй плановый год", x => финансовыйГод.IsValid ? x.GetЗапланированоВыплатитьВГоду(финансовыйГод.Value + 2) : null, "{0:#,0.00}")
                .DecimalSumm("План оплат на последующие года", x => финансовыйГод.IsValid ? x.GetЗапланированоВыплатитьПослеГода(финансовыйГод.Value + 2) : null, "{0:#,0.00}")
                .String("ОКПД2", x => string.Join(", ", GetОкпдListВПланировании(x))).SeparatedTextFilter(", ")
                .String("Группа ОКПД2", x => x.GetГруппаОКПД2()).Width(80)
                .String("КБК", x => string.Join(", ", GetКБКListВПланировании(x).Select(k => k.ToString()))).SeparatedTextFilter(", ")
                .String("Вид расходов", x => string.Join(", ", GetВидРасходовListВПланировании(x))).SeparatedTextFilter(", ")
                .String("Коды статей", x => string.Join(", ", GetКодыСтатейПлановОплат(x))).SeparatedTextFilter(", ")
                .String("Источники финансирования", x => string.Join(", ", GetИсточникиФинансированияПлановОплат(x))).SeparatedTextFilter(", ")
                .String("Подразделения", x => string.Join(", ", (GetПодразделениеList(x) ?? Enumerable.Empty<Costs.Domain.Справочники.Подразделение>()).Select(p => p.Название))).SeparatedTextFilter(", ");
        }
    }
}
