/*
 * Scores two DateTime values 1 when exactly equal, time of day included, otherwise 0.
 */
using System;

namespace Costs.Domain.Utilities.NormalizedComparison
{
    public class DateTimeNormalizedComparer : INormalizedComparer<DateTime>
    {
        public float GetSimilarity(DateTime d1, DateTime d2)
        {
            return d1 == d2 ? 1 : 0;
        }
    }
}
