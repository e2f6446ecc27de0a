/*
 * Binds a WinForms TreeView to a tree of values of type T. SetTreeNodes builds the visible nodes
 * from TreeNode<T> items and stores each value in the node's Tag. A mouse-up over a node copies
 * that node's check state to all its descendants. Checked then collects the Tag values of checked
 * nodes, and ShowError marks the whole tree with an ErrorProvider message.
 */
using Mirivex.Clr;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace Costs.Presentation.Forms.Отчеты.ОтчетРеестрЗакупок
{
    public class TreeViewWrapper<T> where T : class
    {
        private TreeView treeView;
        private ErrorProvider errorProvider;

        public TreeViewWrapper(TreeView treeView)
        {
            this.treeView = treeView;
            this.errorProvider = new ErrorProvider();
            // The wrapper keeps this handler for the life of the TreeView, so checking a parent
            // cascades from construction on.
            treeView.MouseUp += TreeViewOnMouseUp;
        }

        /// <summary>
        /// Runs on any mouse-up over a node, not only on a checkbox click, and pushes the node's
        /// current Checked value down to its children.
        /// </summary>
        private void TreeViewOnMouseUp(object sender, MouseEventArgs e)
        {
            var treeNode = ((TreeView) sender).GetNodeAt(e.X, e.Y);
            if (treeNode != null)
            {
                CheckAllChildNodes(treeNode, treeNode.Checked);
            }
        }

        /// <summary>
        /// Recurses depth-first through every level. Setting Checked on a child does not raise
        /// MouseUp, so the cascade does not re-enter this handler.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                CheckAllChildNodes(node, nodeChecked);
            }
        }

        /// <summary>
        /// Builds a new list on each read by walking every root node.
        /// </summary>
        public List<T> Checked
        {
            get
            {
                var result = new List<T>();
                foreach (TreeNode node in treeView.Nodes)
                {
                    result.AddRange(GetCheckedItems(node));
                }

                return result;
            }
        }

        /// <summary>
        /// Post-order: a node's descendants are added before the node itself. For example, if P
        /// (Tag p) and its child C (Tag c) are both checked, the result is [c, p]. Nodes without a
        /// Tag, such as grouping headers, are skipped even when checked.
        /// </summary>
        private IEnumerable<T> GetCheckedItems(TreeNode node)
        {
            var result = new List<T>();
            foreach (TreeNode childNode in node.Nodes)
            {
                result.AddRange(GetCheckedItems(childNode));
            }

            if (node.Tag != null && node.Checked)
            {
                result.Add((T) node.Tag);
            }

            return result;
        }

        /// <summary>
        /// Puts the error icon on the left middle of the tree. With ErrorProvider, an empty message
        /// clears the icon.
        /// </summary>
        public void ShowError(String message)
        {
            errorProvider.SetIconAlignment(treeView, ErrorIconAlignment.MiddleLeft);
            errorProvider.SetError(treeView, message);
        }

        /// <summary>
        /// Replaces all existing nodes rather than appending to them. BeginUpdate and EndUpdate
        /// suppress repainting while the tree is rebuilt.
        /// </summary>
        public void SetTreeNodes(IEnumerable<TreeNode<T>> treeNodes)
        {
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            foreach (var treeNode in treeNodes)
            {
                treeView.Nodes.Add(CreateNode(treeNode));
            }
            
            treeView.EndUpdate();
        }

        /// <summary>
        /// Fully qualified so it is not confused with the generic TreeNode&lt;T&gt; source type.
        /// Children are built recursively, and each Tag holds item.Value.
        /// </summary>
        private System.Windows.Forms.TreeNode CreateNode(TreeNode<T> item)
        {
            var result = new System.Windows.Forms.TreeNode(item.Text);
            result.Tag = item.Value;
            if (item.Expanded)
                result.Expand();
            foreach (var treeNode in item.Childs)
                result.Nodes.Add(CreateNode(treeNode));
            return result;
        }
    }
}
