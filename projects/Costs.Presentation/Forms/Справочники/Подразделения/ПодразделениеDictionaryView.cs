/*
 * Tree view of subdivisions: the constructor sets the tree's docking and layout, and SortEntities
 * orders the entities before the base tree view lays them out.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Справочники;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Справочники.Подразделения
{
	/// <summary>
	/// The subdivisions shown as a tree: each subdivision under its parent, siblings in hierarchy order.
	/// </summary>
	public class ПодразделениеDictionaryView : DictionaryTreeView, IDictionaryTreeView<Подразделение>
	{
		public ПодразделениеDictionaryView()
		{
			// The layout is suspended while the properties change and applied once by ResumeLayout
			// and PerformLayout.
			SuspendLayout();
			treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			treeView.LineColor = System.Drawing.Color.Black;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(507, 379);
			Name = "ПодразделениеDictionaryView";
			Text = "Подразделения";
			ResumeLayout(false);
			PerformLayout();
		}

		protected override IEnumerable<IEntity> SortEntities(IEnumerable<IEntity> entities)
		{
			// The whole sequence is ordered by HierarchyLevelComparer. Cast throws
			// InvalidCastException if any entity is not a Подразделение.
			return entities.WithEnumerable().Cast<Подразделение>()
				.OrderBy(x => x, new HierarchyLevelComparer<Подразделение>()).Cast<IEntity>();
		}
	}
}
