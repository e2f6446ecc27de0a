/*
 * Specializes the generic tree-combo lookup control for Подразделение entries, turning on
 * CanSelectParents when each instance is constructed.
 */
namespace Costs.Presentation.View.Controls
{
    public class ПодразделениеLookupControl : Mirivex.Controls.TreeComboLookupControls.TreeComboLookupControl<Costs.Domain.Справочники.Подразделение>
    {
        public ПодразделениеLookupControl()
        {
            CanSelectParents = true;
        }
    }
}
