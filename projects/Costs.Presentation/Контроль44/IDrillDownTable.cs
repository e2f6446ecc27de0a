/*
 * Base drill-down table contract: only a settable TableHeader.
 */
namespace Costs.Presentation.Контроль44
{
    public interface IDrillDownTable
    {
        string TableHeader { get; set; }
    }
}
