using System;
using System.Linq;
using System.Windows.Forms;
using Costs.Presentation.Forms.Аналитики.Common;
using DevExpress.XtraBars;
using Mirivex.Controls;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.Perspectives;
using Mirivex.UICommon;

namespace Costs.Presentation
{
	/// <summary>
	/// Base window of the analytics tabs: a toolbar (refresh, open, back to the default layout)
	/// over the grouping list mirivexGroupList1, which the derived view fills. A double click or
	/// "Открыть" reports the id of the selected row through ItemClicked.
	/// </summary>
	public class АналитикаWithEditorView : BaseView, IАналитикаWithEditorView, IPerspectivesForm
	{
		protected MirivexGroupList mirivexGroupList1;
		protected BarManager barManager;
		protected Bar bar;
		protected BarButtonItem refreshButton;
		protected BarButtonItem openButton;
		protected BarButtonItem returnToDefaultButton;

		public event EventHandler RefreshClicked;
		public event EntityIntIdActionHandler ItemClicked;
		public event EventHandler ReturnToDefaultClicked;

		public АналитикаWithEditorView()
		{
			SuspendLayout();
			mirivexGroupList1 = new MirivexGroupList { Name = "mirivexGroupList1", Dock = DockStyle.Fill };
			Controls.Add(mirivexGroupList1);

			barManager = new BarManager { Form = this };
			bar = new Bar(barManager, "Tools");
			barManager.Bars.Add(bar);
			refreshButton = new BarButtonItem(barManager, "Обновить");
			refreshButton.ItemClick += (s, e) => RefreshClicked?.Invoke(this, EventArgs.Empty);
			openButton = new BarButtonItem(barManager, "Открыть");
			openButton.ItemClick += (s, e) => OpenSelected();
			returnToDefaultButton = new BarButtonItem(barManager, "Вид по умолчанию") { Visibility = BarItemVisibility.Never };
			returnToDefaultButton.ItemClick += (s, e) => ReturnToDefaultClicked?.Invoke(this, EventArgs.Empty);
			bar.AddItem(refreshButton);
			bar.AddItem(openButton);
			bar.AddItem(returnToDefaultButton);
			ResumeLayout(false);

			mirivexGroupList1.SelectedObjectChanged += (s, e) => RefreshOpenButtonEnabling();
			mirivexGroupList1.DoubleClicked += (s, e) => OnItemClicked(e.Ids.FirstOrDefault());
			// The column layout is kept with the window's configuration (and its perspectives).
			ConfigurationRegistry.Register(mirivexGroupList1.GridView);
			RefreshOpenButtonEnabling();
		}

		public Bar ToolStrip => bar;

		public void ClearList()
		{
			mirivexGroupList1.ClearItems();
			RefreshOpenButtonEnabling();
		}

		protected void ShowReturnToDefaultButton()
		{
			returnToDefaultButton.Visibility = BarItemVisibility.Always;
		}

		/// <summary>
		/// "Открыть" is available while one data row is selected.
		/// </summary>
		protected virtual void RefreshOpenButtonEnabling()
		{
			openButton.Enabled = mirivexGroupList1.SelectedObjects.Count == 1;
		}

		private void OpenSelected()
		{
			var selected = mirivexGroupList1.SelectedObjects;
			if (selected.Count != 1)
				return;
			var ids = mirivexGroupList1.GetIds(selected);
			OnItemClicked(ids.FirstOrDefault());
		}

		private void OnItemClicked(object id)
		{
			if (id is int intId)
				ItemClicked?.Invoke(this, new EntityIntIdSelectedEventArgs(intId));
		}
	}
}
