/*
 * Template block read from the definition column: working bounds that can be shifted, the
 * Original* bounds as first read, its name, and its OR-ed LineTag bits.
 */
namespace Mirivex.Excel.Domain.ClassicGenerator
{
	internal class TemplateRange : RangeBase
	{
		public int OriginalStartColumn;
		public int OriginalStartRow;
		public int OriginalEndColumn;
		public int OriginalEndRow;

		public string NativeName;	// То, что написано в оригинальном шаблоне.

		public SheetData Data { get; set; }
		public int Tags { get; set; }

		public bool HaveCell(int c, int r)
		{
			return (StartColumn <= c && c <= EndColumn && StartRow <= r && r <= EndRow);
		}
	}
}
