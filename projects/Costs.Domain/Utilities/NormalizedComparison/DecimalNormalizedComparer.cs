/*
 * Scores two decimals 1 when numerically equal, otherwise 0, with no partial similarity.
 */
namespace Costs.Domain.Utilities.NormalizedComparison
{
    public class DecimalNormalizedComparer : INormalizedComparer<decimal>
    {
        public float GetSimilarity(decimal d1, decimal d2)
        {
            return d1 == d2 ? 1 : 0;
        }
    }
}
