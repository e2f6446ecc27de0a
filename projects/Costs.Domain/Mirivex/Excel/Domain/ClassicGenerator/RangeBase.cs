/*
 * Rectangle of sheet cells with inclusive bounds and a name, serving as the base of template and
 * report-line ranges.
 */
namespace Mirivex.Excel.Domain.ClassicGenerator
{
	internal class RangeBase
	{
		public int StartColumn { get; set; }
		public int StartRow { get; set; }
		public int EndColumn { get; set; }
		public int EndRow { get; set; }

		/// <summary>
		/// Bounds are inclusive, so rows 4 to 6 give a height of 3.
		/// </summary>
		public int Height
		{
			get { return EndRow - StartRow + 1; }
		}

		public int Width
		{
			get { return EndColumn - StartColumn + 1; }
		}

		public string Name { get; set; }

		public virtual RangeBase Copy()
		{
			return new RangeBase { 
				StartColumn = StartColumn, 
				StartRow = StartRow,
				EndColumn = EndColumn, 
				EndRow = EndRow, 
				Name = Name 
			};
		}
	}
}
