/*
 * Supplies a tree combo control with a prebuilt tree of ТипДокументаИсполненияКонтракта nodes by
 * passing the control, the tree and the fixed "Тип документа" string to the ComboTreeDataSource
 * base.
 */
using System.Collections.Generic;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using Mirivex.Controls.TreeComboLookupControls;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.DataSources
{
    public class ТипДокументаИсполненияDataSource : ComboTreeDataSource<ТипДокументаИсполненияКонтракта>
    {
        public ТипДокументаИсполненияDataSource(TreeComboControl<ТипДокументаИсполненияКонтракта> comboTreeBox, List<TreeNode<ТипДокументаИсполненияКонтракта>> типДокументаИсполненияTree)
            : base(comboTreeBox, типДокументаИсполненияTree, "Тип документа") { }
    }
}
