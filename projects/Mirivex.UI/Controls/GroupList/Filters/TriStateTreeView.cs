using System.Collections.Generic;
using System.Windows.Forms;

namespace Mirivex.Controls.GroupList.Filters
{
	/// <summary>
	/// Дерево с флажками в три состояния: отметка узла переходит на всех потомков, а родитель отмечен, если
	/// отмечены все его дети, и частично - если некоторые.
	/// </summary>
	public class TriStateTreeView : TreeView
	{
		public enum CheckState
		{
			Unchecked,
			Checked,
			Indeterminate
		}

		private readonly Dictionary<TreeNode, CheckState> states = new Dictionary<TreeNode, CheckState>();
		private bool updating;

		public TriStateTreeView()
		{
			CheckBoxes = true;
		}

		public CheckState GetChecked(TreeNode node)
		{
			return states.TryGetValue(node, out var state) ? state : CheckState.Unchecked;
		}

		/// <summary>
		/// Отмечает узел со всеми потомками и пересчитывает состояние его предков.
		/// </summary>
		public void SetChecked(TreeNode node, CheckState state)
		{
			var wasUpdating = updating;
			updating = true;
			try
			{
				SetDown(node, state == CheckState.Indeterminate ? CheckState.Checked : state);
				for (var parent = node.Parent; parent != null; parent = parent.Parent)
					SetOne(parent, StateOfChildren(parent));
			}
			finally
			{
				updating = wasUpdating;
			}
		}

		/// <summary>
		/// Tag всех отмеченных узлов, на любом уровне.
		/// </summary>
		public IEnumerable<object> GetCheckedTagData()
		{
			var result = new List<object>();
			Collect(Nodes, result);
			return result;
		}

		protected override void OnAfterCheck(TreeViewEventArgs e)
		{
			base.OnAfterCheck(e);
			if (!updating && e.Node != null)
				SetChecked(e.Node, e.Node.Checked ? CheckState.Checked : CheckState.Unchecked);
		}

		private void Collect(TreeNodeCollection nodes, List<object> result)
		{
			foreach (TreeNode node in nodes)
			{
				if (GetChecked(node) == CheckState.Checked)
					result.Add(node.Tag);
				Collect(node.Nodes, result);
			}
		}

		private void SetDown(TreeNode node, CheckState state)
		{
			SetOne(node, state);
			foreach (TreeNode child in node.Nodes)
				SetDown(child, state);
		}

		private void SetOne(TreeNode node, CheckState state)
		{
			states[node] = state;
			node.Checked = state == CheckState.Checked;
		}

		private CheckState StateOfChildren(TreeNode node)
		{
			bool any = false, all = true;
			foreach (TreeNode child in node.Nodes)
			{
				var state = GetChecked(child);
				any |= state != CheckState.Unchecked;
				all &= state == CheckState.Checked;
			}
			return all && node.Nodes.Count > 0 ? CheckState.Checked : any ? CheckState.Indeterminate : CheckState.Unchecked;
		}
	}
}
