/*
 * Orders time granularity from year (0) through quarter (1) to month (2).
 */
namespace Costs.Presentation.View
{
    internal enum DynamicLevel
    {
        Year = 0,
        Quarter = 1,
        Month = 2,
    }
}
