/*
 * Tree view over expense categories. Entities are ordered by hierarchy level with
 * HierarchyLevelComparer before nodes are built. Category nodes take their title from
 * КатегорияРасходов.FormatForTree, and any other entity falls back to the base title. The designer
 * method docks the inherited treeView and sets the caption.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Справочники;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Справочники.КатегорииРасходов
{
	public class КатегорияРасходовDictionaryView : DictionaryTreeView, IDictionaryTreeView<КатегорияРасходов>
	{
		private IContainer components;

		public КатегорияРасходовDictionaryView()
		{
			InitializeComponent();
		}

		protected override IEnumerable<IEntity> SortEntities(IEnumerable<IEntity> entities)
		{
			// Cast<КатегорияРасходов> throws InvalidCastException if the sequence holds any other
			// entity type, so only categories may be passed here.
			return entities.WithEnumerable().Cast<КатегорияРасходов>()
				.OrderBy(x=>x, new HierarchyLevelComparer<КатегорияРасходов>()).Cast<IEntity>();
		}

		protected override string GetNodeTitle(IEntity entity)
		{
			// Non-category entities keep the base title instead of throwing.
			if (!(entity is КатегорияРасходов с))
				return base.GetNodeTitle(entity);
			return КатегорияРасходов.FormatForTree(с);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			// treeView
			//
			this.treeView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
									| System.Windows.Forms.AnchorStyles.Left)));
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.LineColor = System.Drawing.Color.Black;
			this.treeView.Location = new System.Drawing.Point(0, 25);
			this.treeView.Size = new System.Drawing.Size(507, 354);
			//
			// КатегорияРасходовDictionaryView
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(507, 379);
			this.Name = "КатегорияРасходовDictionaryView";
			this.Text = "Категории расходов";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
