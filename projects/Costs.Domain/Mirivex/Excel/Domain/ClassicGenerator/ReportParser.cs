/*
 * Fills an area of a sheet with values from an IReportDataSource, cell by cell. Formula cells have
 * their N("token") calls replaced. Other cells go through TextParser and are rewritten with the
 * typed result. Lookup failures go to the shared TokenErrorsHandler, tagged with template
 * coordinates.
 */
namespace Mirivex.Excel.Domain.ClassicGenerator
{
	using Common;

	internal class ReportParser
	{
		private readonly TextParser _textParser;
		private readonly TokenErrorsHandler _tokenErrorsHandler;
		private readonly string _sheetName;

		public ReportParser(TokenErrorsHandler errorsHandler, string sheetName)
		{
			_textParser = new TextParser();
			_tokenErrorsHandler = errorsHandler;
			_sheetName = sheetName;
		}

		/// <summary>
		/// The deltas map a working cell back to its template cell for warnings. A cell at row 15,
		/// filled from a template moved down by 10 rows, is reported at row 5.
		/// </summary>
		public void FillData(SheetData data, IReportDataSource source, int templateColumnDelta, int templateRowDelta)
		{
			for (int col = data.StartColumn; col <= data.EndColumn; col++)
				for (int row = data.StartRow; row <= data.EndRow; row++)
				{
					FillDataInCell(col, row, data, source, col - templateColumnDelta, row - templateRowDelta);
				}
		}

		public void FillDataInCell(int col, int row, SheetData sheet, IReportDataSource source, int templateColumn, int templateRow)
		{
			if (sheet.IsFormulaCell(col, row))
			{
				sheet.ReplaceFormulaTokens(col, row, delegate (string token, out object value)
				{
					try
					{
						value = source.Get(token);
					}
					catch (InvalidDataSourceTagException exception)
					{
						// An unknown token in a formula is reported and resolves to the string
						// "0".
						_tokenErrorsHandler.Handle(templateColumn, templateRow, _sheetName, token, exception);
						value = "0";
					}
				});
			}
			else
			{
				sheet.SetCellContent(col, row, SubstituteVars(source, sheet.GetCellContent(col, row), templateColumn, templateRow));
			}
		}

		private TokenParsedResult SubstituteVars(IReportDataSource dataSource, string cellContent, int templateColumn, int templateRow)
		{
			// A new resolver is made for each cell so that the cell's template coordinates reach
			// any warning.
			return _textParser.SubstituteVars(new TextTokenResolver(_tokenErrorsHandler, dataSource, templateColumn, templateRow, _sheetName), cellContent);
		}
		
	}
}
