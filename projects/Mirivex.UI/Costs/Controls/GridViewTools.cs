/*
 * Static helpers that set up DevExpress GridView instances: clipboard and read-only presets, a
 * Ctrl+C handler for the focused cell, a row double-click hook, and checkbox row selection. The
 * copy and delete helpers tie a BarButtonItem to the view. The button is enabled only while the
 * selection holds at least one data row, and its click works on those rows. Copies come from the
 * caller's copier and are appended through AddVms, which writes into the grid's IBindingList data
 * source and then focuses the last added row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Costs.Controls {

	public static class GridViewTools {

		/// <summary>
		/// Copies the selection as plain text without column headers, including rows inside
		/// collapsed groups, and appends pasted data.
		/// </summary>
		public static void SetupGoodClipboardOptions(GridView gridView) {
			gridView.OptionsClipboard.AllowCopy = DefaultBoolean.True;
			gridView.OptionsClipboard.ClipboardMode = DevExpress.Export.ClipboardMode.PlainText;
			gridView.OptionsClipboard.CopyCollapsedData = DefaultBoolean.True;
			gridView.OptionsClipboard.PasteMode = DevExpress.Export.PasteMode.Append;
			gridView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;
		}

		public static void SetupCopyCellOnly(GridView gridView) {
			gridView.KeyDown += (s, e)=> {
				var columnView = s as GridView;
				// Ctrl+C puts only the focused cell's display text on the clipboard. When that
				// text is null or empty the key is left unhandled, so the grid's own copy runs
				// instead, as set by SetupGoodClipboardOptions.
				if (e.Control && e.KeyCode == Keys.C) {
					var text = columnView.GetRowCellDisplayText(columnView.FocusedRowHandle, columnView.FocusedColumn);
					if (!string.IsNullOrEmpty(text)) {
						Clipboard.SetText(text);
						e.Handled = true;
					}
				}
			};
		}
		
		/// <summary>
		/// Makes a read-only grid whose columns are not generated automatically. Sorting and the
		/// find panel stay available, while filtering, grouping, column hiding and the column,
		/// footer and group-panel menus are switched off.
		/// </summary>
		public static void SetupGridMinimalistic(GridView gridView) {
			gridView.OptionsBehavior.AutoPopulateColumns = false;
			gridView.OptionsBehavior.Editable = false;
			gridView.OptionsBehavior.ReadOnly = true;
			gridView.OptionsCustomization.AllowFilter = false;
			gridView.OptionsCustomization.AllowGroup = false;
			gridView.OptionsCustomization.AllowQuickHideColumns = false;
			gridView.OptionsCustomization.AllowSort = true;
			gridView.OptionsFilter.AllowFilterEditor = false;
			gridView.OptionsFind.AllowFindPanel = true;
			gridView.OptionsMenu.EnableColumnMenu = false;
			gridView.OptionsMenu.EnableFooterMenu = false;
			gridView.OptionsMenu.EnableGroupPanelMenu = false;
			gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			gridView.OptionsView.ShowGroupPanel = false;
			gridView.OptionsView.ColumnAutoWidth = false;
			gridView.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
			gridView.OptionsView.ShowFooter = false;
			gridView.OptionsView.ShowIndicator = false;
			gridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
			gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
		}

		public static void OnDoubleClickRow(this GridView gridView, Action action) {
			gridView.DoubleClick += (sender, e)=> {
				var mouseEventArgs = e as DXMouseEventArgs;
				var gView = (sender as GridView);
				// Only hits on a row or a row cell run the action, so double-clicks on headers or
				// empty space are ignored.
				GridHitInfo hitInfo = gView.CalcHitInfo(mouseEventArgs.Location);
				if (hitInfo.InRow || hitInfo.InRowCell)
					action.Invoke();
			};
		}

		public static void EnableCheckBoxSelection(GridView gridView) {
			gridView.OptionsSelection.ShowCheckBoxSelectorChangesSelectionNavigation = DefaultBoolean.True;
			gridView.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DefaultBoolean.True;
			gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
			gridView.OptionsSelection.MultiSelect = true;
			gridView.OptionsSelection.UseIndicatorForSelection = true;
			gridView.OptionsView.ShowIndicator = true;
			gridView.OptionsSelection.CheckBoxSelectorColumnWidth = 30;
			(gridView).MouseDown += (s,e)=> {
				var gView = (GridView) s;
				var r = gView.CalcHitInfo(e.Location);
				// Clicks that are not on the checkbox selector column of a data row are ignored.
				if (!r.InDataRow || !r.InRowCell || r.Column?.FieldName != "DX$CheckboxSelectorColumn")
					return;
				// When the clicked cell already has focus, the handler leaves the click to the
				// grid. Otherwise it toggles the row's selection.
				if (gView.FocusedColumn == r.Column && gView.FocusedRowHandle == r.RowHandle)
					return;
				if (!gView.IsRowSelected(r.RowHandle))
					gView.SelectRow(r.RowHandle);
				else
					gView.UnselectRow(r.RowHandle);
			};
		}
		
		public static void AddДобавитьКопиюCommand<T>(GridView gridView, BarButtonItem barButtonItemДобавитьКопию, Func<T, T> copier) {
			barButtonItemДобавитьКопию.Enabled = false;
			barButtonItemДобавитьКопию.ItemClick += (a, b) => {
				ДобавитьКопиюOfSelectedRows(gridView, copier);
			};
			// Group rows can be selected too, so the button is enabled only when the selection
			// contains at least one data row.
			gridView.SelectionChanged += delegate (object a, DevExpress.Data.SelectionChangedEventArgs b) {
				var indexes = gridView.GetSelectedRows().Where(x => gridView.IsDataRow(x));
				barButtonItemДобавитьКопию.Enabled = indexes.Any();
			};
		}
		
		public static T[] GetSelectedRows<T>(this GridView gridView) {
			// Drops group rows and casts each remaining row object to T, so a row of another type
			// throws InvalidCastException.
			return gridView.GetSelectedRows().Where(x => gridView.IsDataRow(x)).Select(x => (T) gridView.GetRow(x)).ToArray();
		}

		public static void AddУдалитьCommand(GridView gridView, BarButtonItem barButtonItemDelete) {
			barButtonItemDelete.Enabled = false;
			barButtonItemDelete.ItemClick += (a, b) => {
				DeleteSelectedRows(gridView);
			};
			gridView.SelectionChanged += delegate (object a, DevExpress.Data.SelectionChangedEventArgs b) {
				var indexes = gridView.GetSelectedRows().Where(x=>gridView.IsDataRow(x));
				barButtonItemDelete.Enabled = indexes.Any();
			};
		}

		private static void DeleteSelectedRows(GridView gridView) {
			var selectedRows = gridView.GetSelectedRows();
			// The confirmation shows how many rows are selected, and answering no leaves them
			// untouched.
			if (selectedRows.Any()) {
				if (!GlobalFormObjects.MessageViewProvider().Question($"Удалить отмеченные строки? ({selectedRows.Count()} шт.)", "Удаление", true))
					return;
				// BeginDataUpdate and EndDataUpdate wrap the deletion so the view refreshes once.
				gridView.BeginDataUpdate();
				gridView.DeleteSelectedRows();
				gridView.EndDataUpdate();
			}
		}

		/// <summary>
		/// Copies keep the selection order and are added in one batch by AddVms.
		/// </summary>
		private static void ДобавитьКопиюOfSelectedRows<T>(this GridView gridView, Func<T, T> copier) {
			var selected = GetSelectedRows<T>(gridView);

			List<T> newVms = new List<T>();
			foreach (var vm in selected) {
				var copy = copier.Invoke(vm);
				newVms.Add(copy);
			}
			AddVms(gridView, newVms);
		}

		/// <summary>
		/// The grid's DataSource must be an IBindingList, and newVms.Last() needs at least one
		/// item.
		/// </summary>
		public static void AddVms<T>(this GridView gridView, IEnumerable<T> newVms) {
			gridView.BeginDataUpdate();
			var vmSource = gridView.GridControl.DataSource as System.ComponentModel.IBindingList;
			foreach (var vm in newVms)
				vmSource.Add(vm);
			gridView.EndDataUpdate();
			// After the refresh, finds the last added object, clears the selection and focuses
			// that row.
			var vmLocation = gridView.FindRow(newVms.Last());
			gridView.ClearSelection();
			gridView.FocusedRowHandle = vmLocation;
		}
	}
}
