/*
 * Captures a row's height, formatted flag, row style and the non-null cell styles. Cell styles are
 * keyed by position in row.Cells. The constructor is private, so instances come only from FromRow.
 */
using System.Collections.Generic;
using NPOI.SS.UserModel;

namespace Mirivex.Excel.NPOI
{
	class RowStyle
	{
		RowStyle()
		{
		}

		public short Height { get; set; }

		public bool IsFormatted { get; set; }

		public ICellStyle Style { get; set; }

		public Dictionary<int, ICellStyle> CellStyles { get; set; }

		public static RowStyle FromRow(IRow row)
		{
			var result = new RowStyle();

			result.Height = row.Height;
			result.IsFormatted = row.IsFormatted;
			result.Style = row.RowStyle;
			result.CellStyles = new Dictionary<int, ICellStyle>();
			for (int i = 0; i < row.Cells.Count; ++i)
			{
				var cell = row.Cells[i];
				if (cell?.CellStyle != null)
				{
					result.CellStyles.Add(i, cell.CellStyle);
				}
			}
			return result;
		}
	}
}
