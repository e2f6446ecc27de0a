/*
 * Pairs a writable cell with a width, which defaults to 8 when none is given; both stay settable
 * afterwards.
 */
using CSharpJExcel.Jxl.Write;

namespace Mirivex.Excel
{
    public class WritableCellWrapper
    {
        public WritableCellWrapper(WritableCell cell) : this(8, cell)
        {
        }

        public WritableCellWrapper(int width, WritableCell cell)
        {
            Cell = cell;
            Width = width;
        }

        public int Width { get; set; }

        public WritableCell Cell { get; set; }
    }
}
