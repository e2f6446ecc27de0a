/*
 * Supplies a tree combo control with a prebuilt tree of ВидБюджетаWrapper nodes by passing the
 * control, the tree and the fixed "Вид бюджета" string to the ComboTreeDataSource base.
 */
using System.Collections.Generic;
using Costs.Domain;
using Mirivex.Clr;
using Mirivex.Controls.TreeComboLookupControls;
using Mirivex.UICommon;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Presentation.Presenters.DataSources
{
    public class ВидБюджетаDataSource : ComboTreeDataSource<ВидБюджетаWrapper>
    {
        public ВидБюджетаDataSource(TreeComboControl<ВидБюджетаWrapper> comboTreeBox, List<TreeNode<ВидБюджетаWrapper>> видыБюджетаTree) 
            : base(comboTreeBox, видыБюджетаTree, "Вид бюджета") { }
    }
}
