/*
 * Contract for an object that produces a report through Generate.
 */
namespace Mirivex.Excel.Domain.Common
{
    public interface IReportGenerator
    {
        void Generate();
    }
}
