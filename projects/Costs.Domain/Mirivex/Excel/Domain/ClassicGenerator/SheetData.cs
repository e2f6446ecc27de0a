/*
 * Rectangular view with inclusive bounds over a writable sheet; it reads and writes cells and
 * turns token results into typed cells. ReportParser uses it to test for formula cells, read cell
 * text, write back a TokenParsedResult, and rewrite formula tokens through FormulaTokenResolver.
 * Sub-views share the same sheet, so a write through any view shows in all of them. The indexer
 * takes absolute sheet coordinates; the bounds only guide callers' loops.
 */
namespace Mirivex.Excel.Domain.ClassicGenerator
{
	using System;
	using Common;
	using CSharpJExcel.Jxl.Biff;
	using CSharpJExcel.Jxl.Biff.Formula;
	using CSharpJExcel.Jxl.Format;
	using CSharpJExcel.Jxl.Write;
	using CSharpJExcel.Jxl.Write.Biff;

	public class SheetData
	{
		private WritableSheet _sheet;

		public int StartRow { get; private set; }
		public int StartColumn { get; private set; }
		public int EndRow { get; private set; }
		public int EndColumn { get; private set; }

		public int RowsCount 
		{ 
			get { return EndRow - StartRow + 1; }
		}

		public int ColumnsCount
		{
			get { return EndColumn - StartColumn + 1; }
		}

		public SheetData(WritableSheet sheet, int startColumn, int startRow, int endColumn, int endRow)
		{
			StartColumn = startColumn;
			StartRow = startRow;
			EndColumn = endColumn;
			EndRow = endRow;

			_sheet = sheet;
		}

		public SheetData SubSheet(int startColumn, int startRow, int endColumn, int endRow)
		{
			return new SheetData(_sheet, startColumn, startRow, endColumn, endRow);
		}

		public bool IsFormulaCell(int col, int row)
		{
			// Both formula record kinds count, and ReplaceFormulaTokens handles both the same way.
			return this[col, row] is FormulaRecord || this[col, row] is ReadFormulaRecord;
		}

		public bool IsEmptyCell(int col, int row)
		{
			return this[col, row] is EmptyCell || this[col, row] is Blank;
		}

		public string GetCellContent(int col, int row)
		{
			return this[col, row].getContents();
		}

		public void SetCellContent(int col, int row, TokenParsedResult content)
		{
			// The old cell's format is carried over to each new cell so that template styling
			// survives; when there is none, the library default applies.
			CellFormat oldFormat = this[col, row].getCellFormat();
			switch (content.Type)
			{
				case TokenParsedType.Blank:
					if (oldFormat != null)
						this[col, row] = new Blank(col, row, oldFormat);
					else
						this[col, row] = new Blank(col, row);
					break;
				// Substring(1) drops the leading = that TextParser keeps on Formula results.
				case TokenParsedType.Formula:
					if (oldFormat != null)
						this[col, row] = new Formula(col, row, content.Value.ToString().Substring(1), oldFormat);
					else
						this[col, row] = new Formula(col, row, content.Value.ToString().Substring(1));
					break;
				case TokenParsedType.Numeric:
					if (oldFormat != null)
						this[col, row] = new Number(col, row, Convert.ToDouble(content.Value), oldFormat);
					else
						this[col, row] = new Number(col, row, Convert.ToDouble(content.Value));
					break;
				case TokenParsedType.String:
					if (oldFormat != null)
						this[col, row] = new Label(col, row, Convert.ToString(content.Value), oldFormat);
					else
						this[col, row] = new Label(col, row, Convert.ToString(content.Value));
					break;
				case TokenParsedType.DateTime:
					var x = (DateTime)content.Value;
					x = DateTime.SpecifyKind(x, DateTimeKind.Utc);  // нам нужно ровно то, что заполнили, чтобы в МОФ не было конвертации в локальное время

					if (oldFormat != null)
						this[col, row] = new ExcelDateTime(col, row, x, oldFormat);
					else
						this[col, row] = new ExcelDateTime(col, row, x);

					break;
				// NoTokens leaves the cell as it was, with its literal text and format.
				case TokenParsedType.NoTokens:
					break;
				// Boolean, and any other type not listed above, ends here with an exception.
				default:
					throw new Exception(string.Format("unsupported datasource content type {0}", content.Type));
			}
		}

		/// <summary>
		/// Each call builds a fresh FormulaTokenResolver; cells that are not formulas are left
		/// alone.
		/// </summary>
		public void ReplaceFormulaTokens(int col, int row, FormulaDataSourceResolver resolver)
		{
			if (this[col, row] is FormulaRecord)
				(this[col, row] as FormulaRecord).Visit(new FormulaTokenResolver(resolver));
			else
				if (this[col, row] is ReadFormulaRecord)
				(this[col, row] as ReadFormulaRecord).Visit(new FormulaTokenResolver(resolver));
		}

		/// <summary>
		/// The setter ignores the given indices and adds the cell at the column and row the cell
		/// carries itself.
		/// </summary>
		public WritableCell this[int column, int row]
		{
			get
			{
				return _sheet.getWritableCell(column, row);
			}
			set
			{
				_sheet.addCell(value);
			}
		}
	}
}
