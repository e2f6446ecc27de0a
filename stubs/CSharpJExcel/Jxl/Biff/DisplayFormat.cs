// Stands in for CSharpJExcel (CSharpJExcel.Jxl.Biff): a number/date display format and the empty cell.
using CSharpJExcel.Jxl.Format;
using CSharpJExcel.Jxl.Write;
using CSharpJExcel.Jxl.Write.Biff;
using NPOI.SS.UserModel;
using CellValue = CSharpJExcel.Jxl.Write.Biff.CellValue;

namespace CSharpJExcel.Jxl.Biff
{
    /// <summary>A number or date display format.</summary>
    public interface DisplayFormat
    {
        string getFormatString();
    }

    internal sealed class FormatString : DisplayFormat
    {
        private readonly string _format;

        internal FormatString(string format)
        {
            _format = format;
        }

        public string getFormatString() => _format;
    }

    /// <summary>A position with no cell in it.</summary>
    public class EmptyCell : CellValue
    {
        public EmptyCell(int column, int row) : base(column, row, null)
        {
        }

        public override string getContents() => string.Empty;

        public override WritableCell copyTo(int column, int row) => new EmptyCell(column, row);

        internal override void WriteValue(ICell cell, SheetImpl sheet)
        {
        }
    }
}
