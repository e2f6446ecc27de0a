/*
 * Resolves text tokens for one cell from an IReportDataSource, and keeps that cell's template
 * position and sheet name for warnings.
 */
namespace Mirivex.Excel.Domain.ClassicGenerator
{
	internal class TextTokenResolver : ITextTokenResolver
	{
		private readonly IReportDataSource _dataSource;
		private readonly TokenErrorsHandler _tokenErrorsHandler;
		private int _row;
		private int _column;
		private string _sheetName;

		public TextTokenResolver(TokenErrorsHandler errorsHandler, IReportDataSource dataSource, int column, int row, string sheetName)
		{
			_dataSource = dataSource;
			_tokenErrorsHandler = errorsHandler;
			_row = row;
			_column = column;
			_sheetName = sheetName;
		}

		public object ResolveToken(string token)
		{
			try
			{
				return _dataSource.Get(token);
			}
			catch (InvalidDataSourceTagException exception)
			{
				// An unknown tag is reported and resolves to an empty string. It therefore
				// vanishes from the text, and a cell holding only that token becomes Blank.
				_tokenErrorsHandler.Handle(_column, _row, _sheetName, token, exception);
				return string.Empty;
			}
		}
	}
}
