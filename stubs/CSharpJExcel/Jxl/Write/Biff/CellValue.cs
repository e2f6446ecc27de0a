// Stands in for CSharpJExcel (CSharpJExcel.Jxl.Write.Biff): the common part of every cell object, and the
// formula cell kinds with their formula visitor.
using CSharpJExcel.Jxl.Biff.Formula;
using CSharpJExcel.Jxl.Format;
using NPOI.SS.UserModel;

namespace CSharpJExcel.Jxl.Write.Biff
{
    /// <summary>A cell's place and format; the sheet it was read from or written to, once it has one.</summary>
    public abstract class CellValue : WritableCell
    {
        private readonly int _column;
        private readonly int _row;
        internal readonly CellFormat Format;
        internal SheetImpl Sheet;

        internal CellValue(int column, int row, CellFormat format)
        {
            _column = column;
            _row = row;
            Format = format;
        }

        public int getColumn() => _column;

        public int getRow() => _row;

        public CellFormat getCellFormat() => Format;

        public abstract string getContents();

        public abstract WritableCell copyTo(int column, int row);

        internal abstract void WriteValue(ICell cell, SheetImpl sheet);

        /// <summary>A number as its format shows it.</summary>
        internal string DisplayNumber(double value)
        {
            if (Format == null)
                return Jxl.Book.Display(value, 0, "General");
            var format = Format as WritableCellFormat ?? new WritableCellFormat(Format);
            format.GetDisplayFormat(out var index, out var text);
            return Jxl.Book.Display(value, index, text);
        }
    }

    /// <summary>A formula cell; Visit lets a visitor replace parts of the formula.</summary>
    public class FormulaRecord : CellValue
    {
        internal string FormulaText;

        internal FormulaRecord(int column, int row, string formula, CellFormat format) : base(column, row, format)
        {
            FormulaText = (formula ?? string.Empty).Trim();
            if (FormulaText.StartsWith("="))
                FormulaText = FormulaText.Substring(1);
        }

        /// <summary>The formula without the leading '='.</summary>
        public string getFormula() => FormulaText;

        public override string getContents() => FormulaText;

        public override WritableCell copyTo(int column, int row)
        {
            return new FormulaRecord(column, row, MovedFormula(column, row), Format);
        }

        /// <summary>The formula with its relative references moved as far as the cell moves to (column, row).</summary>
        internal string MovedFormula(int column, int row)
        {
            return FormulaTree.Move(FormulaText, Sheet, column - getColumn(), row - getRow());
        }

        /// <summary>
        /// Shows every part of the formula to the visitor; parts it replaces are put in, and the cell in the sheet
        /// gets the new formula.
        /// </summary>
        public void Visit(IFormulaVisitor visitor)
        {
            var text = FormulaTree.Visit(FormulaText, Sheet, visitor);
            if (text == FormulaText)
                return;
            FormulaText = text;
            var cell = Sheet?.Npoi.GetRow(getRow())?.GetCell(getColumn());
            if (cell != null && cell.CellType == CellType.Formula)
                cell.SetCellFormula(text);
        }

        internal override void WriteValue(ICell cell, SheetImpl sheet)
        {
            try
            {
                cell.SetCellFormula(FormulaText);
            }
            catch (System.Exception)
            {
                // A formula that can't be parsed is kept as its text.
                cell.SetCellValue("=" + FormulaText);
            }
        }
    }

    /// <summary>A formula cell read from a sheet; its contents are the stored result.</summary>
    public class ReadFormulaRecord : FormulaRecord
    {
        private readonly string _result;

        internal ReadFormulaRecord(int column, int row, string formula, string result, CellFormat format)
            : base(column, row, formula, format)
        {
            _result = result;
        }

        public override string getContents() => _result ?? FormulaText;

        public override WritableCell copyTo(int column, int row)
        {
            var copy = new ReadFormulaRecord(column, row, MovedFormula(column, row), _result, Format);
            copy.Sheet = Sheet;
            return copy;
        }
    }
}
