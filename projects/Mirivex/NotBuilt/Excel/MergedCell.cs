/*
 * Cell range from (Col1, Row1) to (Col2, Row2). The constructor's order is column, row, column,
 * row.
 */
namespace Mirivex.Excel
{
    public class MergedCell
    {
        public MergedCell(int Col1, int Row1, int Col2, int Row2)
        {
            this.Col1 = Col1;
            this.Row1 = Row1;
            this.Col2 = Col2;
            this.Row2 = Row2;
        }

        public int Col1 { get; set; }

        public int Col2 { get; set; }

        public int Row1 { get; set; }

        public int Row2 { get; set; }
    }
}
