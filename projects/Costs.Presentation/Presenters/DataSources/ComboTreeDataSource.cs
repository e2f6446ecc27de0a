/*
 * Exposes a tree combo control as a data source for a reference-type value and caches the last
 * known selection in the value field. User selection changes copy the control's SelectedValue into
 * that field and report it through OnValueChanged. SetValue and ResetControl write both the field
 * and the control. The reported state is always valid, null included.
 */
using System.Collections.Generic;
using Mirivex.Clr;
using Mirivex.Controls.TreeComboLookupControls;
using Mirivex.UICommon;
using Mirivex.Controls.ControlWrappers;
using System;
using System.Windows.Forms;

namespace Costs.Presentation.Presenters.DataSources
{
    public class ComboTreeDataSource<T> : ControlDataSourceBase<T> where T : class
    {
        private readonly TreeComboControl<T> lookUp;
        protected T value;

        public ComboTreeDataSource(TreeComboControl<T> lookUp, List<TreeNode<T>> treeNodes, string caption)
            : base(lookUp)
        {
            this.lookUp = lookUp;
            // Nodes are loaded before the SelectChanged subscription, so a selection change during
            // loading is not reported.
            SetTreeNodes(treeNodes);
            lookUp.SelectChanged += ComboTreeBoxOnSelectedNodeChanged;
        }

        private void ComboTreeBoxOnSelectedNodeChanged(object sender, EventArgs eventArgs)
        {
            value = lookUp.SelectedValue;
            OnValueChanged(this, new ValueEventArgs<T>(ValueState));
        }

        protected override void SetValue(T aValue)
        {
            value = aValue;
            lookUp.SelectedValue = aValue;
        }

        public void SetTreeNodes(List<TreeNode<T>> treeNodes)
        {
            lookUp.SetTreeNodes(treeNodes);            
        }

        protected override ValueState<T> ValueState => ValueState<T>.Valid(value);

        public override void ResetControl()
        {
            value = null;
            lookUp.SelectedValue = null;
        }
    }
}
