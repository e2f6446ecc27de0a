/*
 * Builds a DevExpress GridView through chained calls that add columns and configure the view right
 * away. Grid-control settings are instead queued in GridControlConfigureActionList, and
 * UnboundGridControl runs them when it installs the view. The constructor hooks the view's
 * unbound-data, cell-change and selection events, and forwards the first and last of these to
 * GridViewEventHandler.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    public sealed class GridViewBuilder
    {
        private GridView _gridView = new GridView();
        public GridView GridView => _gridView;

        public List<Action<GridControl>> GridControlConfigureActionList { get; private set; } = new List<Action<GridControl>>();

        public GridViewBuilder(string viewName = null)
        {
            _gridView.Name = viewName;
            _gridView.CustomUnboundColumnData += CustomUnboundColumnData;
            _gridView.CellValueChanged += CellValueChanged;
            _gridView.SelectionChanged += SelectionChanged;
        }

        public GridViewBuilder AddUnboundColumn(string caption, int columnWidth = 0, UnboundColumnType unboundColumnType = UnboundColumnType.String, string columnId = null)
        {
            // An empty caption also throws, not just null, because the caption is the fallback
            // field name.
            if (string.IsNullOrEmpty(caption))
            {
                throw new ArgumentNullException(nameof(caption));
            }

            // Without columnId the caption becomes FieldName, so two columns with the same caption
            // and no id share one field.
            GridColumn gridColumn = new GridColumn
            {
                Caption = caption,
                UnboundType = unboundColumnType,
                Visible = true,
                FieldName = columnId ?? caption,
                Width = columnWidth,
            };
            _gridView.Columns.Add(gridColumn);

            return this;
        }

        public GridViewBuilder AddColumn(Func<GridView, GridColumn> func)
        {
            _gridView.Columns.Add(func(_gridView));

            return this;
        }

        public GridViewBuilder ConfigureGridView(Action<GridView> action)
        {
            action(_gridView);

            return this;
        }

        /// <summary>
        /// Actions are only stored here. They run against the GridControl later, once for each
        /// SetMainView or AddLevelView call that receives this builder.
        /// </summary>
        public GridViewBuilder ConfigureGridControl(Action<GridControl> action)
        {
            GridControlConfigureActionList.Add(action);

            return this;
        }

        private void CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            GridViewEventHandler.HandleCustomUnboundColumnData(sender, e);
        }

        private void CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            var gridView = sender as GridView;
            // Column widths are refitted after every cell edit.
            gridView.BestFitColumns();
            // For bound columns, the row object is told which column changed, if it implements
            // IUnboundGridRowObject, and UpdateCurrentRow then commits the row. Unbound cells skip
            // both steps.
            if (e.Column.UnboundType == UnboundColumnType.Bound)
            {
                (gridView.GetRow(e.RowHandle) as IUnboundGridRowObject)?.BoundCellChanged(e.Column);
                gridView.UpdateCurrentRow();
            }
        }

        private void SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            GridViewEventHandler.HandleSelectionChanged(sender, e);
        }
    }
}
