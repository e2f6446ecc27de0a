/*
 * Scores strings 1 on exact ordinal equality, otherwise 0.
 */
namespace Costs.Domain.Utilities.NormalizedComparison
{
    public class StringNormalizedComparer : INormalizedComparer<string>
    {
        public float GetSimilarity(string s1, string s2) => Equals(s1, s2) ? 1 : 0;
    }
}
