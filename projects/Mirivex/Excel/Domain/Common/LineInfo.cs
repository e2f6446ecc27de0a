/*
 * Position of one generated report line and its template tags. A start of 10 with 2 rows prints
 * Rows 10-11.
 */
namespace Mirivex.Excel.Domain.Common
{
    public class LineInfo
    {
        public int Tags { get; set; }

        public int ExcelStartRow;
        public int ExcelRowCount;

        public override string ToString()
        {
            return string.Format("Rows {0}-{1}, Tag: {2}", ExcelStartRow, ExcelStartRow + ExcelRowCount - 1, Tags);
        }
    }
}
