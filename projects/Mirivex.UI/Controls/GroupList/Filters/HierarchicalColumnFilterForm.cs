/*
 * A tree dialog that turns string paths into nested TriStateTreeView nodes and reports which paths
 * are checked. Setting Items sorts the paths and rebuilds the tree; paths with the same prefix
 * share nodes, and each node's Tag holds the path from the root to it. Setting CheckedItems walks
 * the tree level by level and checks the leaves whose full path is listed. Reading it collects the
 * tags of nodes the tree view reports as checked. Items must be set first, because checks apply
 * only to nodes that already exist and a rebuild clears them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Mirivex.Clr;

namespace Mirivex.Controls.GroupList.Filters
{
	public class HierarchicalColumnFilterForm : ColumnFilterFormBase
	{
		private IContainer components = null;
		private TriStateTreeView itemsTreeView;

		public HierarchicalColumnFilterForm()
		{
			InitializeComponent();
		}

		public List<EquatableList<string>> Items
		{
			set
			{
				this.SetupHierarchy(value);
			}
		}

		public System.Collections.ObjectModel.ReadOnlyCollection<EquatableList<string>> CheckedItems
		{
			get
			{
				var result= new List<EquatableList<string>>();
				this.GetCheckboxes(new Stack<string>(), itemsTreeView.Nodes, result);
                return result.AsReadOnly();
			}
			set
			{
				this.SetCheckboxes(new List<EquatableList<string>>(value));
			}
		}

		private void SetupHierarchy(List<EquatableList<string>> items)
		{
			// Sorting first keeps siblings in order.
			var sortedItems = Sort(items);

			itemsTreeView.Nodes.Clear();
			foreach (var item in sortedItems)
			{
				var nodes = itemsTreeView.Nodes;
				for (int i = 0; i < item.Count; i++)
				{
					// Searches by exact text on this level only, so equal pieces under the same parent
					// share one node.
					var foundNodes = nodes.Cast<TreeNode>().Where(n => n.Text == item[i]).ToArray();
					if (foundNodes.Length > 0)
					{
						nodes = foundNodes[0].Nodes;
					}
					else
					{
						// The piece serves as both the key and the text of the node.
						var newNode = nodes.Add(item[i], item[i]);
						// For item ["A","B","C"] at i = 1, the Tag is ["A","B"].
						newNode.Tag = new EquatableList<string>(item.GetRange(0, i + 1));
						nodes = newNode.Nodes;
					}
				}
			}
			itemsTreeView.ExpandAll();
		}

		private void SetCheckboxes(List<EquatableList<string>> checkedItems)
		{
			// Repainting is held off while many nodes change state.
			this.itemsTreeView.BeginUpdate();
			this.SetCheckboxes(0, this.itemsTreeView.Nodes, checkedItems);
			this.itemsTreeView.EndUpdate();
		}

		/// <summary>
		/// At each level the checked list is narrowed to paths whose piece at that level equals the
		/// node text, and the narrowed list is passed down to the children. Only leaves are set
		/// here.
		/// </summary>
		private void SetCheckboxes(int level, TreeNodeCollection nodeCollection, List<EquatableList<string>> checkedItems)
		{
			foreach (TreeNode node in nodeCollection)
			{
				var interestingCheckedItems = checkedItems.FindAll(x => x.Count > level && object.Equals(x[level], node.Text));

				if (node.Nodes.Count == 0)
				{
					// The length test requires the path to end at this leaf. With checked
					// ["A","B"], leaf "B" at level 1 matches (count 2 = level + 1), but leaf "A"
					// at level 0 does not.
					if (interestingCheckedItems.FindAll(x => x.Count == level + 1).Count > 0)
                    {
				        itemsTreeView.SetChecked(node, TriStateTreeView.CheckState.Checked);
                    }
				    else
				    {
                        itemsTreeView.SetChecked(node, TriStateTreeView.CheckState.Unchecked);
                    }
				}

				this.SetCheckboxes(level + 1, node.Nodes, interestingCheckedItems);
			}
		}

		private void GetCheckboxes(Stack<string> path, TreeNodeCollection nodeCollection, List<EquatableList<string>> result)
		{
            // The result is emptied, then filled from the tree view's checked tags, each cast to
            // EquatableList<string>.
            result.Clear();
		    result.AddRange(itemsTreeView.GetCheckedTagData().Cast<EquatableList<string>>());
		}

		/// <summary>
		/// Paths are compared piece by piece with the default string comparer. When the shared
		/// prefix is equal, the shorter path comes first, so ["A"] sorts before ["A","B"], which
		/// sorts before ["A","C"].
		/// </summary>
		private List<EquatableList<string>> Sort(List<EquatableList<string>> items)
		{
			List<EquatableList<string>> sortedItems = new List<EquatableList<string>>(items);
			sortedItems.Sort((x, y) =>
			{
				int minLength = Math.Min(x.Count, y.Count);
				for (int i = 0; i < minLength; i++)
				{
					int result = Comparer<string>.Default.Compare(x[i], y[i]);
					if (result != 0)
					{
						return result;
					}
				}
				return x.Count.CompareTo(y.Count);
			});
			return sortedItems;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.itemsTreeView = new TriStateTreeView();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(91, 221);
            // 
            // itemsTreeView
            // 
            this.itemsTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.itemsTreeView.ImageIndex = 1;
            this.itemsTreeView.Location = new System.Drawing.Point(13, 12);
            this.itemsTreeView.MinimumSize = new System.Drawing.Size(155, 203);
            this.itemsTreeView.Name = "itemsTreeView";
            this.itemsTreeView.SelectedImageIndex = 1;
            this.itemsTreeView.Size = new System.Drawing.Size(155, 203);
            this.itemsTreeView.TabIndex = 2;
            // 
            // HierarchicalColumnFilterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(180, 256);
            this.Controls.Add(this.itemsTreeView);
            this.MinimumSize = new System.Drawing.Size(196, 272);
            this.Name = "HierarchicalColumnFilterForm";
            this.Controls.SetChildIndex(this.itemsTreeView, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.ResumeLayout(false);

		}
	}
}
