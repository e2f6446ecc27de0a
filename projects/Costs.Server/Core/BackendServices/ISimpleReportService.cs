/*
 * Turns a JSON string that describes a report into report bytes.
 */
namespace Costs.Server.Core.BackendServices
{
    public interface ISimpleReportService
    {
        byte[] Generate(string отчетJson);
    }
}
