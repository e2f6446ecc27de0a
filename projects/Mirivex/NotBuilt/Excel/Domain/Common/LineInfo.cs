/*
 * Records where a report line landed in the sheet: its start row, row count and tag.
 */
namespace Mirivex.Excel.Domain.Common
{
    public class LineInfo
    {
        public int ExcelStartRow;
        public int ExcelRowCount;
        public int Tags { get; set; }

        public override string ToString()
        {
            // Prints an inclusive range. For example, start 5 with count 3 gives "Rows 5-7".
            return string.Format("Rows {0}-{1}, Tag: {2}", ExcelStartRow, ExcelStartRow + ExcelRowCount - 1, Tags);
        }
    }
}
