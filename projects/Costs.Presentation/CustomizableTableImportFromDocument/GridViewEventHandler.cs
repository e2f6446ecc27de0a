/*
 * Static handlers for DevExpress grid events that pass unbound column reads and writes, and row
 * selection changes, on to rows implementing IUnboundGridRowObject. Rows of any other type are
 * ignored.
 */
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal static class GridViewEventHandler
    {
        public static void HandleCustomUnboundColumnData(
            object sender, CustomColumnDataEventArgs e)
        {
            if (!(e.Row is IUnboundGridRowObject unboundRowObject))
            {
                return;
            }

            if (e.IsGetData)
            {
                // Caption, field name and unbound type are all passed, leaving the mapping to the
                // row object.
                e.Value = unboundRowObject.GetColumnValue(e.Column.Caption, e.Column.FieldName,
                    e.Column.UnboundType);
            }

            // A null edit is never written to the row.
            if (e.IsSetData && e.Value != null)
            {
                unboundRowObject.SetColumnValue(e.Column.Caption, e.Column.FieldName,
                    e.Column.UnboundType, e.Value);
            }
        }

        public static void HandleSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // обработка выделения строк
            var gridView = sender as GridView;
            // Add and Remove concern the single row in ControllerRow; Refresh resynchronises every
            // row.
            if (e.Action == CollectionChangeAction.Add)
            {
                (gridView.GetRow(e.ControllerRow) as IUnboundGridRowObject)?.Select();
            }

            if (e.Action == CollectionChangeAction.Remove)
            {
                (gridView.GetRow(e.ControllerRow) as IUnboundGridRowObject)?.Unselect();
            }

            if (e.Action == CollectionChangeAction.Refresh)
            {
                // Walks row handles from 0 up to the first invalid one, copying the grid's
                // selection state onto each row object.
                for (int controllerRow = 0; gridView.IsValidRowHandle(controllerRow); controllerRow++)
                {
                    var row = gridView.GetRow(controllerRow) as IUnboundGridRowObject;
                    if (gridView.IsRowSelected(controllerRow))
                    {
                        row?.Select();
                    }
                    else
                    {
                        row?.Unselect();
                    }
                }
            }
        }
    }
}
