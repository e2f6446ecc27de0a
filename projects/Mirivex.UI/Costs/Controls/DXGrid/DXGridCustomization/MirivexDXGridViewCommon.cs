/*
 * Shared handlers for customised grid views. Each takes the grid and, where it replaces a base
 * method, a delegate to that base method. Together they show the in-progress editing value as the
 * focused text, apply row or header-panel heights after a user drag, and pass row clicks to
 * multiselect-clickable cell editors before the base handling runs.
 */
namespace Costs.Controls.DXGrid.DXGridCustomization {
	using System;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Views.Grid.Drawing;
	using DevExpress.XtraGrid.Views.Grid.ViewInfo;
	using Mirivex.Clr;
	using Mirivex.Controls.DXGrid;

	public static class MirivexDXGridViewCommon {
		public static string GetFocusedDisplayText(GridView gridView, Func<string> baseMethod) {
			var returnValue = baseMethod();
			// The base method still runs, even when its result is dropped in favour of the editing
			// value.
			return gridView.EditingValue == null ? returnValue : gridView.EditingValue.ToString();
		}

		public static void EndRowSizing(GridView gridView, GridViewInfo viewInfo, GridPainter painter) {
			// A non-negative index means a data row is being resized; anything else is treated as the
			// column header panel.
			int row = (int) painter.ReSizingObject;
			if (row >= 0) {
				GridRowInfo rowInfo = viewInfo.GetGridRowInfo(row);
				if (rowInfo == null) return;
				// The dragged distance is divided by RowLineCount, so a sizer 60 pixels below the
				// row top with 2 lines gives a height of 30.
				int newHeight = (painter.CurrentSizerPos - rowInfo.DataBounds.Top)/viewInfo.RowLineCount;
				if (newHeight > 0) gridView.RowHeight = newHeight;
			}
			else {
				GridColumnsInfo columnsInfo = viewInfo.ColumnsInfo;
				if (columnsInfo == null) return;
				int newHeight = (painter.CurrentSizerPos - columnsInfo.FirstColumnInfo.Bounds.Top)/viewInfo.RowLineCount;
				//Сделано ограничение на максимальную высоту колонки. 10% от высоты грида
				int maxHeight = gridView.GetViewInfo().ClientBounds.Height /10;

				if (newHeight > 0) gridView.ColumnPanelRowHeight = newHeight;
				// This is applied after the first assignment, so an oversized drag ends at the
				// cap: a 500-pixel client area caps the header at 50. A zero cap, from a client
				// height under 10, keeps the drag result.
				if (newHeight > maxHeight && maxHeight > 0) gridView.ColumnPanelRowHeight = maxHeight;
			}
		}

		public static void RaiseRowClick(
			GridView gridView,
			RowClickEventArgs e,
			Action<RowClickEventArgs> baseMethod) {
			var repositoryItem = e.With(x => x.HitInfo).With(x => x.Column).With(x => x.ColumnEdit);
			if (repositoryItem != null && repositoryItem is IMultiselectClickableRepositoryItem) {
				var cellValue = gridView.GetRowCellValue(e.RowHandle, e.HitInfo.Column);
				(repositoryItem as IMultiselectClickableRepositoryItem).ExecuteEvent(cellValue, e);
			}
			// The base handler runs whether or not the editor was notified.
			baseMethod(e);
		}
	}
}
