/*
 * Asks a handler for a row's color, given the row's data object and selection state; Color stays
 * Color.Empty until a handler sets it.
 */
namespace Costs.Controls.DXGrid {
	using System;
	using System.Drawing;

	public class DXGridViewRowColorEventArgs : EventArgs {
		public object RowData { get; private set; }
		public bool RowSelected { get; private set; }
		public Color Color { get; set; }

		public DXGridViewRowColorEventArgs(object rowData, bool rowSelected) {
			RowData = rowData;
			RowSelected = rowSelected;
			Color = Color.Empty;
		}
	}
}
