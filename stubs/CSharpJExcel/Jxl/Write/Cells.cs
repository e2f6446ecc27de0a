// Stands in for CSharpJExcel (CSharpJExcel.Jxl.Write): the writable cell kinds (text, number, date, blank,
// formula), each a value object written into the NPOI sheet by WritableSheet.addCell.
using System;
using CSharpJExcel.Jxl.Format;
using CSharpJExcel.Jxl.Write.Biff;
using NPOI.SS.UserModel;
using CellValue = CSharpJExcel.Jxl.Write.Biff.CellValue;

namespace CSharpJExcel.Jxl.Write
{
    /// <summary>A cell that can be written to a sheet.</summary>
    public interface WritableCell : Cell
    {
        /// <summary>A cell of the same kind, value and format at another place; relative formula references move with it.</summary>
        WritableCell copyTo(int column, int row);
    }

    public class Label : CellValue
    {
        private readonly string _text;

        /// <summary>
        /// This stub keeps a null format for a cell built without one, so getCellFormat gives null,
        /// unlike JExcelApi, which gives such a cell the workbook's normal style.
        /// </summary>
        public Label(int column, int row, string text) : this(column, row, text, null)
        {
        }

        public Label(int column, int row, string text, CellFormat format) : base(column, row, format)
        {
            _text = text ?? string.Empty;
        }

        public string getString() => _text;

        public override string getContents() => _text;

        public override WritableCell copyTo(int column, int row) => new Label(column, row, _text, Format);

        internal override void WriteValue(ICell cell, SheetImpl sheet) => cell.SetCellValue(_text);
    }

    public class Number : CellValue
    {
        private readonly double _value;

        public Number(int column, int row, double value) : this(column, row, value, null)
        {
        }

        public Number(int column, int row, double value, CellFormat format) : base(column, row, format)
        {
            _value = value;
        }

        public double getValue() => _value;

        public override string getContents() => DisplayNumber(_value);

        public override WritableCell copyTo(int column, int row) => new Number(column, row, _value, Format);

        internal override void WriteValue(ICell cell, SheetImpl sheet) => cell.SetCellValue(_value);
    }

    /// <summary>A date and time, written as its calendar value with no time-zone shift.</summary>
    public class ExcelDateTime : CellValue
    {
        private readonly DateTime _value;

        public ExcelDateTime(int column, int row, DateTime value) : this(column, row, value, null)
        {
        }

        public ExcelDateTime(int column, int row, DateTime value, CellFormat format) : base(column, row, format)
        {
            _value = value;
        }

        public DateTime getDate() => _value;

        public override string getContents()
        {
            if (Format == null)
                return Book.Display(DateUtil.GetExcelDate(_value), 14, "m/d/yy");
            return DisplayNumber(DateUtil.GetExcelDate(_value));
        }

        public override WritableCell copyTo(int column, int row) => new ExcelDateTime(column, row, _value, Format);

        internal override void WriteValue(ICell cell, SheetImpl sheet) => cell.SetCellValue(_value);
    }

    /// <summary>A cell with a format and no value.</summary>
    public class Blank : CellValue
    {
        public Blank(int column, int row) : this(column, row, null)
        {
        }

        public Blank(int column, int row, CellFormat format) : base(column, row, format)
        {
        }

        public override string getContents() => string.Empty;

        public override WritableCell copyTo(int column, int row) => new Blank(column, row, Format);

        internal override void WriteValue(ICell cell, SheetImpl sheet)
        {
        }
    }

    /// <summary>A formula, given without the leading '='.</summary>
    public class Formula : FormulaRecord
    {
        public Formula(int column, int row, string formula) : this(column, row, formula, null)
        {
        }

        public Formula(int column, int row, string formula, CellFormat format) : base(column, row, formula, format)
        {
        }

        public override WritableCell copyTo(int column, int row)
        {
            return new Formula(column, row, MovedFormula(column, row), Format);
        }
    }

    internal sealed class BooleanCell : CellValue
    {
        private readonly bool _value;

        internal BooleanCell(int column, int row, bool value, CellFormat format) : base(column, row, format)
        {
            _value = value;
        }

        public override string getContents() => _value ? "TRUE" : "FALSE";

        public override WritableCell copyTo(int column, int row) => new BooleanCell(column, row, _value, Format);

        internal override void WriteValue(ICell cell, SheetImpl sheet) => cell.SetCellValue(_value);
    }

    internal sealed class ErrorCell : CellValue
    {
        private readonly byte _code;

        internal ErrorCell(int column, int row, byte code, CellFormat format) : base(column, row, format)
        {
            _code = code;
        }

        public override string getContents() => FormulaError.ForInt(_code).String;

        public override WritableCell copyTo(int column, int row) => new ErrorCell(column, row, _code, Format);

        internal override void WriteValue(ICell cell, SheetImpl sheet) => cell.SetCellErrorValue(_code);
    }
}
