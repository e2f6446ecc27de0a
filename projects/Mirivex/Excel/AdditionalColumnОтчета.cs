/*
 * Pairs a row index with text for one cell of an inserted report column.
 */
namespace Mirivex.Excel
{
    public class AdditionalColumnОтчета
    {
        public int RowIndex { get; set; }
        public string Contents { get; set; }
    }
}
