/*
 * Delegate signature that TokenErrorsHandler invokes to pass on report warnings.
 */
namespace Mirivex.Excel
{
	public delegate void ReportWarningHandler(object sender, ReportWarningArg e);
}
