/*
 * Adds tooltips to a DevExpress GridControl by handling its ToolTipController's
 * GetActiveObjectInfo event in a listener object. On each query the listener hit-tests the mouse
 * position in the focused GridView. It calls the supplied text function only when the hit area,
 * row or column has changed, and otherwise reuses the previous tooltip. ShowCellToolTip limits
 * this to row cells and passes the row handle and column.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Mirivex.Controls.DXGrid
{
	public static class ToolTipExtension
	{
		public static void ShowCellToolTip(this GridControl gridControl, Func<int, GridColumn, string> getTipText)
		{
			Func<GridHitTestInfo, string> tmp = info =>
			{
				if (info.HitTest == GridHitTest.RowCell)
					return getTipText(info.RowHandle, info.Column);
				return null;
			};
			// No reference is kept or returned; the controller's event subscription keeps the
			// listener alive, and nothing here removes it.
			new ToolTipListener(gridControl, tmp);
		}

		public static void ShowToolTip(this GridControl gridControl, Func<GridHitTestInfo, string> getTipText)
		{
			new ToolTipListener(gridControl, getTipText);
		}

		class ToolTipListener
		{
			private readonly GridControl gridControl;
			private readonly Func<GridHitTestInfo, string> getTipText;

			public ToolTipListener(GridControl gridControl, Func<GridHitTestInfo, string> getTipText)
			{
				this.gridControl = gridControl;
				this.getTipText = getTipText;
				// A grid without a ToolTipController gets no tooltips at all.
				if (gridControl.ToolTipController != null)
					gridControl.ToolTipController.GetActiveObjectInfo += toolTipController_GetActiveObjectInfo;
			}

			private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
			{
				// Info is filled in only when no other handler has supplied it and the query
				// concerns this grid.
				if (e.Info == null)
				{
					if (e.SelectedControl == gridControl)
					{
						var view = gridControl.FocusedView as GridView;
						if (view != null)
						{
							GridHitInfo info = view.CalcHitInfo(e.ControlMousePosition);
							// Moving the mouse within the same cell reuses lastInfo without
							// calling getTipText again.
							if (info.HitTest != lastHitTest || lastRowHandle != info.RowHandle || lastColumn != info.Column)
							{
								lastRowHandle = info.RowHandle;
								lastColumn = info.Column;
								lastHitTest = info.HitTest;

								try
								{
									string text = getTipText(new GridHitTestInfo { RowHandle = info.RowHandle, Column = info.Column, HitTest = info.HitTest });
									// Blank or whitespace-only text clears the tooltip for this
									// spot.
									if (!string.IsNullOrWhiteSpace(text))
									{
										var baseInfo = new CellToolTipInfo(info.RowHandle, info.Column, "Text");
										lastInfo = new ToolTipControlInfo(new GridToolTipInfo(view, baseInfo), text);
									}
									else
									{
										lastInfo = null;
									}
								}
								catch { }
							}
							// If getTipText throws, the last-* fields are already updated, so the
							// previous lastInfo is shown and kept until the mouse leaves this
							// spot.
							e.Info = lastInfo;
						}
					}
				}
			}

			private ToolTipControlInfo lastInfo;
			private GridColumn lastColumn;
			private GridHitTest lastHitTest;
			private int lastRowHandle = -1;
		}
		
		public class GridHitTestInfo
		{
			/// <summary>
			/// Starts at -1, the same starting value the listener uses for lastRowHandle.
			/// </summary>
			public int RowHandle = -1;
			public GridColumn Column;
			public GridHitTest HitTest;
		}
	}
}
