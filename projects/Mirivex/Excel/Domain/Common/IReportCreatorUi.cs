/*
 * Contract for reporting a failure, asking for a different path, and showing generation warnings.
 */
namespace Mirivex.Excel.Domain.Common
{
	public interface IReportCreatorUi
	{
		void ReportFailure(string message);
		string AskDifferentLocation(string defaultPath, string message);
		void ShowGenerationWarnings(string msg);
	}
}
