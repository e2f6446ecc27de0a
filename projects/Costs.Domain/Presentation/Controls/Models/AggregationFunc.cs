/*
 * Three aggregation function choices, listed as Min, Avg and Mean.
 */
namespace Costs.Presentation.Controls.Models
{
    public enum AggregationFunc
    {
        Min,
        Avg,
        Mean
    }
}
