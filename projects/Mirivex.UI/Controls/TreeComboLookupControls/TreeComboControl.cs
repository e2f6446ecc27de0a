/*
 * Hierarchical drop-down picker for values of type T, built on a DevExpress TreeListLookUpEdit.
 * SetTreeNodes flattens a nested TreeNode<T> list and binds it to the popup tree list, which
 * rebuilds the hierarchy from each item's ID and ParentID. The edit value holds the chosen
 * TreeNode<T> itself: SelectedValue unwraps it on read, and on write finds the matching node or
 * asks TreeNodesEmbedder for a tree that contains it. Unless CanSelectParents is set, parent rows
 * only expand or collapse and cannot be committed. SelectChanged is not raised for changes made
 * through the SelectedValue setter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Mirivex.Clr;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;

namespace Mirivex.Controls.TreeComboLookupControls
{
    /// <summary>
    /// Контрол - js комбобокс с иерархией. Подходит для иерархических справочников
    /// </summary>
    public partial class TreeComboControl<T>: UserControl where T:class
    {
        public TreeComboControl()
        {
            InitializeComponent();
            var colText = new TreeListColumn();
            colText.Caption = " ";
            colText.FieldName = "Text";
            colText.Name = "treeListColumn1";
            colText.Visible = true;
            colText.VisibleIndex = 0;

            treeListLookUpEdit1.Properties.NullText = " ";
            // RootValue null makes items whose ParentID is null the top-level rows.
            treeListLookUpEdit1TreeList.RootValue = null;
            treeListLookUpEdit1TreeList.Text = "";
            treeListLookUpEdit1TreeList.KeyFieldName = "ID";
            treeListLookUpEdit1TreeList.ParentFieldName = "ParentID";
            treeListLookUpEdit1TreeList.Columns.AddRange(new TreeListColumn[] { colText });

           
            treeListLookUpEdit1.QueryCloseUp += LookUp_QueryCloseUp;
            treeListLookUpEdit1.EditValueChanged += TreeListLookUpEdit1_EditValueChanged;

            treeListLookUpEdit1TreeList.MouseDown += TreeListLookUpEdit1_MouseDown;

        }

        [System.ComponentModel.Browsable(true)]
        public bool CanSelectParents { get; set; }


        List<TreeNode<T>> flatTreeNodes;

       

        /// <summary>
        /// Replaces the whole data source, so FindValue no longer searches the previous nodes.
        /// </summary>
        public void SetTreeNodes(List<TreeNode<T>> treeNodes)
        {   
            flatTreeNodes = Flat(treeNodes);
            treeListLookUpEdit1TreeList.DataSource = flatTreeNodes;
        }

        public void AddButton(ButtonPredefines kind, Action clickHandler)
        {
            var button = new EditorButton(kind);
            button.Click += (s, a) => clickHandler();
            treeListLookUpEdit1.Properties.Buttons.Add(button);
        }


        public bool GetButtonVisible(ButtonPredefines kind)
        {
            var button = treeListLookUpEdit1.Properties.Buttons.FirstOrDefault(x => x.Kind == kind);
            return button != null && button.Visible;
        }

        public void SetButtonVisible(ButtonPredefines kind, bool visible)
        {
            var button = treeListLookUpEdit1.Properties.Buttons.FirstOrDefault(x => x.Kind == kind);
            if (button != null)
                button.Visible = visible;
        }

        [System.ComponentModel.Browsable(false)]
        public T SelectedValue
        {
            get
            {
                var val = (TreeNode<T>)treeListLookUpEdit1.EditValue;
                return val == null ? default(T) : val.Value;
            }
            set
            {
                // This is a counter rather than a flag, so nested setter calls keep suppression
                // until the outermost one finishes. While it is above zero, EditValueChanged skips
                // SelectChanged.
                supressEvents +=1;
                try
                {
                    if (value == null)
                    {
                        treeListLookUpEdit1.EditValue = null;
                    }
                    else
                    {
                        // May yield null when the value is neither present nor embeddable, which
                        // leaves the editor empty.
                        treeListLookUpEdit1.EditValue = FindOrEmbedValue(value);
                    }
                }
                finally
                {
                    supressEvents -= 1;
                }
            }
        }

        public Func<T, List<TreeNode<T>>> TreeNodesEmbedder { get; set; }
        public IEqualityComparer<T> NodeEqualityComparer { get; set; }


        public Size PopupFormSize
        {
            get => treeListLookUpEdit1.Properties.PopupFormSize;
            set => treeListLookUpEdit1.Properties.PopupFormSize = value;
        }

        /// <summary>
        /// Returns null for a null value or before any SetTreeNodes call. Hash codes are compared
        /// first as a filter and Equals decides. When NodeEqualityComparer is set, it replaces T's
        /// own Equals and GetHashCode.
        /// </summary>
        TreeNode<T> FindValue(T v)
        {
            if (v == null)
                return null;

            if (NodeEqualityComparer != null)
            {
                var h = NodeEqualityComparer.GetHashCode(v);
                return flatTreeNodes?.FirstOrDefault(x => x.Value != null && NodeEqualityComparer.GetHashCode(x.Value) == h && NodeEqualityComparer.Equals(v, x.Value));
            }
            else
            {
                var h = v.GetHashCode();
                return flatTreeNodes?.FirstOrDefault(x => x.Value?.GetHashCode() == h && v.Equals(x.Value));
            }
        }


        TreeNode<T> FindOrEmbedValue(T value)
        {
            return FindValue(value) ?? EmbedNewValue(value);
        }

        /// <summary>
        /// The embedder's result replaces the current nodes, and the search is repeated, so a
        /// result that lacks the value still returns null. A null embedder or a null result returns
        /// null and leaves the nodes untouched.
        /// </summary>
        TreeNode<T> EmbedNewValue(T value)
        {
            var t = TreeNodesEmbedder?.Invoke(value);
            if (t == null)
            {
                return null;
            }
            SetTreeNodes(t);
            return FindValue(value);
        }

        private void TreeListLookUpEdit1_MouseDown(object sender, MouseEventArgs e)
        {
            if (CanSelectParents)
                return;
            var info = treeListLookUpEdit1TreeList.CalcHitInfo(e.Location);
            // A click on the cell of a node with children toggles it, standing in for the
            // double-click expansion that is switched off.
            if (info.Node != null && info.Node.HasChildren && info.HitInfoType == HitInfoType.Cell)
                info.Node.Expanded = !info.Node.Expanded;
        }

        private void LookUp_QueryCloseUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (CanSelectParents )
                return;
            // Keeps the popup open while a parent row is focused, so only leaf nodes can be
            // committed.
            if (treeListLookUpEdit1TreeList.FocusedNode?.HasChildren ?? false)
                e.Cancel = true;
        }

        int supressEvents;
        private void TreeListLookUpEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (supressEvents > 0)
                 return;
            SelectChanged?.Invoke(this, new System.EventArgs());
        }


        /// <summary>
        /// Depth-first pre-order: for A with children B and C, where B has child D, the result is
        /// A, B, D, C. The list and every Childs list must be non-null, since foreach over null
        /// throws.
        /// </summary>
        List<TreeNode<T>> Flat(List<TreeNode<T>> originalList)
        {
            var result = new List<TreeNode<T>>();
            foreach (var node in originalList)
            {
                result.Add(node);
                result.AddRange(Flat(node.Childs));
            }
            return result;
        }

        public event EventHandler SelectChanged;
    }
}
