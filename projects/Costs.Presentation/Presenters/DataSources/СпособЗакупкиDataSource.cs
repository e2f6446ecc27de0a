/*
 * Supplies a tree combo control with a prebuilt tree of СпособЗакупки nodes, passing the fixed
 * "Способ закупки" string to the ComboTreeDataSource base.
 */
using System.Collections.Generic;
using Costs.Domain;
using Mirivex.Clr;
using Mirivex.Controls.TreeComboLookupControls;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.DataSources
{
    public class СпособЗакупкиDataSource : ComboTreeDataSource<СпособЗакупки>
    {
        public СпособЗакупкиDataSource(TreeComboControl<СпособЗакупки> comboTreeBox, List<TreeNode<СпособЗакупки>> способыЗакупкиTree) 
            : base(comboTreeBox, способыЗакупкиTree, "Способ закупки") { }
    }
}
