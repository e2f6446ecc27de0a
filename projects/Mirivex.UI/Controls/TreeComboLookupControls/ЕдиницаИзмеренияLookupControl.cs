/*
 * Lookup control fixed to ЕдиницаИзмеренияTreeElementBase values, with all behaviour inherited
 * from TreeComboLookupControl.
 */
using Costs.Domain.ReadonlyСправочники;

namespace Mirivex.Controls.TreeComboLookupControls
{
    public partial class ЕдиницаИзмеренияLookupControl : TreeComboLookupControl<ЕдиницаИзмеренияTreeElementBase>
    {
        public ЕдиницаИзмеренияLookupControl()
        {

        }
    }
}
