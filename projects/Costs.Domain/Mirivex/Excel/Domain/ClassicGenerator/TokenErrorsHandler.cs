/*
 * Turns unknown-tag exceptions into report warnings, at most one per tag for the life of the
 * handler instance.
 */
namespace Mirivex.Excel.Domain.ClassicGenerator
{
	using System;
	using System.Collections.Generic;

	internal class TokenErrorsHandler
	{
		private ReportWarningHandler _warningHandler;
		private HashSet<string> _tagsToIgnore = new HashSet<string>();

		public TokenErrorsHandler(ReportWarningHandler warningHandler)
		{
			_warningHandler = warningHandler;
		}


		public void Handle(int templateColumn, int templateRow, string sheetName, string tag, InvalidDataSourceTagException exception)
		{
			if (_tagsToIgnore.Contains(tag))	// оповещение о каждой неизвестной метке только один раз, чтобы лог не был завален предупреждениями
			{
				return;
			}
			
			// The tag is recorded before the null check, so with no warning handler the repeats of
			// that tag stay silent too.
			_tagsToIgnore.Add(tag);

			// Coordinates are shown 1-based: templateRow 4 and templateColumn 0 print as row 5,
			// column 1.
			var prefix = string.Format("В шаблоне отчета обнаружена неизвестная метка {{{0}}}\nЛист '{1}', строка {2}, столбец {3}.\n\n",
				tag, sheetName, templateRow + 1, templateColumn + 1);
			if (_warningHandler != null)
			{
				_warningHandler(this, new ReportWarningArg(prefix + exception.Message, exception));
			}
		}
	}
}
