// Stands in for CSharpJExcel (CSharpJExcel.Jxl): the read side of sheets, cells, ranges and row/column views.
using CSharpJExcel.Jxl.Format;

namespace CSharpJExcel.Jxl
{
    /// <summary>A cell at a column and row.</summary>
    public interface Cell
    {
        string getContents();
        int getColumn();
        int getRow();
        /// <summary>Null for a cell built without a format and for an empty position.</summary>
        CellFormat getCellFormat();
    }

    /// <summary>A rectangle of cells (a merged area).</summary>
    public interface Range
    {
        Cell getTopLeft();
        Cell getBottomRight();
    }

    /// <summary>A sheet: its name, size, cells and merged areas.</summary>
    public interface Sheet
    {
        string getName();
        /// <summary>One more than the index of the last row.</summary>
        int getRows();
        /// <summary>One more than the index of the last column holding a cell.</summary>
        int getColumns();
        /// <summary>The cells of a row up to its last cell; gaps are empty cells.</summary>
        Cell[] getRow(int row);
        /// <summary>The cells of a column up to its last cell; gaps are empty cells.</summary>
        Cell[] getColumn(int column);
        Cell getCell(int column, int row);
        Range[] getMergedCells();
    }

    /// <summary>Size and visibility of a row or column; a row's size is in 1/20 pt, a column's in 1/256 of a character.</summary>
    public class CellView
    {
        internal int Size = -1;
        internal bool Hidden;
        internal bool Autosize;

        public void setAutosize(bool autosize)
        {
            Autosize = autosize;
        }

        public bool isAutosize() => Autosize;

        public void setHidden(bool hidden)
        {
            Hidden = hidden;
        }

        public bool isHidden() => Hidden;

        public void setSize(int size)
        {
            Size = size;
        }

        public int getSize() => Size;
    }
}
