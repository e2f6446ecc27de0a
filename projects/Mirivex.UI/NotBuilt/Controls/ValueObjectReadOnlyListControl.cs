/*
 * Read-only grid list with an Open toolbar button. Enter, double-click and the button all go
 * through OnOpen to raise EditClicked, while selection changes raise ObjectChoosed with the
 * selected id. The grid layout is saved to and restored from a FormConfig entry keyed by the
 * control's Name.
 */
using System;
using System.Windows.Forms;
using Mirivex.Controls.Config;
using Mirivex.UICommon;

namespace Mirivex.Controls
{
	public partial class ValueObjectReadOnlyListControl : UserControl, IValueObjectReadOnlyList, IConfigurable
	{
		public ValueObjectReadOnlyListControl()
		{
			InitializeComponent();
			peGridView.KeyDown += KeyDownHandler;
			peGridView.SelectionChanged += (PEGridViewSelectionChanged);
			peGridView.DoubleClicked += mirivexDataGrid_EnterPressed;
		}

		public event EventHandler EditClicked;
		public event EntityIntIdActionHandler ObjectChoosed;

		public void SetContextButtonsAccessability(bool enabled)
		{
            openButton.Enabled = enabled;
		}


	    #region IConfigurable

	    public void WriteToConfig(FormConfig config)
	    {
	        config.SetValue(Name, peGridView.SerializeTableState());
        }

        public void ApplyFromConfig(FormConfig config)
	    {
	        var gridConfigString= config.GetValue(Name);
	        // A missing entry leaves the current grid layout unchanged.
	        if (gridConfigString != null) peGridView.DeserializeTableState(gridConfigString);
	    }

        #endregion

		public void ClearList()
		{
			peGridView.ClearItems();
		}
	    protected void AddItem<T>(ListElement<T> item)
	    {
			peGridView.AddItem(item);
	    }

        protected void InitGrid<T>(GroupList.ColumnBuilder<ListElement<T>> columnBuilder)
		{
			// Rows are sorted and identified by ListElement.Index.
			peGridView.Init(columnBuilder, (x, y) => x.Index.CompareTo(y.Index), x => x.Index, false);
		}

		private void KeyDownHandler(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				OnOpen();
				// Marking the key handled stops the grid from processing Enter further.
				e.Handled = true;
			}
		}


		private void mirivexDataGrid_EnterPressed(object sender, EntityIdSelectedEventArgs e)
		{
			OnOpen();
		}

		private void PEGridViewSelectionChanged(object sender, EntityIdSelectedEventArgs e)
		{
			if (ObjectChoosed != null)
			{
				// Only the first selected id counts. An empty selection or an id of -1 is reported
				// as null, so Ids [7] gives 7 and [-1] gives null.
				if (e.Ids.Count > 0 && (int) e.Ids[0] != -1)
					ObjectChoosed(this, new EntityIntIdSelectedEventArgs((int?)  e.Ids[0]));
				else
					ObjectChoosed(this, new EntityIntIdSelectedEventArgs(null));
			}
		}

       

        private void OnOpen()
		{
			if (EditClicked != null)
				EditClicked(this, new EventArgs());

		}

		private void openButton_Click(object sender, EventArgs e)
		{
			OnOpen();
		}
    }
}
