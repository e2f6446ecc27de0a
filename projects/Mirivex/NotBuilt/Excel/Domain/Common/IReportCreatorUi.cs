/*
 * UI callbacks for report generation failures, warnings and choosing another save path, with
 * token-type and line-tag enums.
 */
namespace Mirivex.Excel.Domain.Common
{
	public interface IReportCreatorUi
	{
		void ReportFailure(string message);
		string AskDifferentLocation(string defaultPath, string message);
		void ShowGenerationWarnings(string msg);
	}

	public enum TokenParsedType
	{
		Blank,
		Numeric,
		Formula,
		String,
		DateTime,
		Boolean,
		NoTokens
	}

	public enum LineTag
	{
		NoAutoHeight = 1
	}
}
