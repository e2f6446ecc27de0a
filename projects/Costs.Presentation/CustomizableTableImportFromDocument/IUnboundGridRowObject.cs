/*
 * Declares a grid row whose cells are unbound DevExpress grid columns. It has a cell count, a
 * selection flag switched by Select and Unselect, a notification that a bound cell changed, and
 * get and set methods for values keyed by column caption, column id and UnboundColumnType.
 */
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    public interface IUnboundGridRowObject
    {
        int CellsCount { get; }
        bool Selected { get; }
        void Select();
        void Unselect();
        void BoundCellChanged(GridColumn gridColumn);
        object GetColumnValue(string columnCaption, string columnId, UnboundColumnType unboundColumnType);
        void SetColumnValue(string columnCaption, string columnId, UnboundColumnType unboundColumnType, object value);
    }
}
