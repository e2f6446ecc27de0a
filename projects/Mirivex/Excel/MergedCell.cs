/*
 * Describes a rectangular block of merged cells by two corners.
 */
using System;

namespace Mirivex.Excel
{
    public class MergedCell
    {
        public int Col1 { get; set; }
        public int Col2 { get; set; }
        public int Row1 { get; set; }
        public int Row2 { get; set; }

        /// <summary>
        /// Orders the corners so the first is top-left and the second bottom-right. For example,
        /// (5, 2, 1, 4) gives Col1=1, Row1=2, Col2=5, Row2=4.
        /// </summary>
        public MergedCell(int Col1, int Row1, int Col2, int Row2)
        {
            this.Col1 = Math.Min(Col1, Col2);
            this.Row1 = Math.Min(Row1, Row2);

            this.Col2 = Math.Max(Col1, Col2);
            this.Row2 = Math.Max(Row1, Row2);
        }
    }
}
