/*
 * Hands a styling handler one cell's row object, selection state and column name, together with
 * the AppearanceObject for that cell; all four are fixed at construction.
 */
namespace Costs.Controls.DXGrid {
	using System;
	using DevExpress.Utils;

	public class DXGridViewCellStyleEventArgs : EventArgs {
		public object RowData { get; private set; }
		public bool RowSelected { get; private set;}
		public string ColumnName { get; private set; }
		public AppearanceObject Appearance { get; private set; }

		public DXGridViewCellStyleEventArgs(object rowData, bool rowSelected, string columnName, AppearanceObject appearance) {
			RowData = rowData;
			RowSelected = rowSelected;
			ColumnName = columnName;
			Appearance = appearance;
		}
	}
}
