/*
 * Delegate signature for handlers that receive a sender and a ReportShowErrorArg.
 */
namespace Mirivex.Excel
{
	public delegate void ReportShowErrorHandler(object sender, ReportShowErrorArg e);
}
