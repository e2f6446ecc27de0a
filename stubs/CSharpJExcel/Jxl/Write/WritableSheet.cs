// Stands in for CSharpJExcel (CSharpJExcel.Jxl.Write.WritableSheet): the members the reports call on a sheet
// being written.
namespace CSharpJExcel.Jxl.Write
{
    public interface WritableSheet : Sheet
    {
        void setName(string name);
        /// <summary>Writes the cell at its own column and row, replacing what was there.</summary>
        void addCell(WritableCell cell);
        WritableCell getWritableCell(int column, int row);
        Range mergeCells(int column1, int row1, int column2, int row2);
        void insertRow(int row);
        void removeRow(int row);
        void insertColumn(int column);
        void removeColumn(int column);
        CellView getColumnView(int column);
        void setColumnView(int column, CellView view);
        /// <summary>Sets the width in characters.</summary>
        void setColumnView(int column, int width);
        CellView getRowView(int row);
        void setRowView(int row, CellView view);
    }
}
