/*
 * Declares an internal report service that has only an empty constructor.
 */
namespace Costs.Server.Core.BackendServices.ExcelReports
{
    internal class ExcelReportService
    {
        public ExcelReportService()
        {
        }
    }
}
