/*
 * Builds fuzzy comparers for decimals and for semicolon-separated code strings, and offers a text
 * cleanup helper. The decimal comparer scores the relative difference against a tolerance. The
 * string comparer treats each side as a set of codes and scores their overlap.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Mirivex.Clr;

namespace Costs.Domain.Utilities.WeightedComparer
{
	public static class WeightedComparerFactory
    {
        /// <summary>
        /// Matches runs of characters that are not Unicode letters or digits, so "a-b c" becomes
        /// "abc".
        /// </summary>
        private static readonly Regex NonAlphaNumericRegex = new Regex(@"[^\p{L}\p{N}]+", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public static IWeightedComparer<decimal> CreateDecimalFuzzyComparer(decimal variation)
        {
            return new FuzzyDecimalComparer(variation);
        }

        public static IWeightedComparer<string> CreateОКВЭДFuzzyComparer()
        {
            return new ОКВЭДFuzzyComparer();
        }

        public static string RemoveNonAlphaNumeric(string text)
        {
            if (text.IsNullOrEmpty())
                return text;
            return NonAlphaNumericRegex.Replace(text, string.Empty);
        }

        private class ОКВЭДFuzzyComparer : IWeightedComparer<string>
        {
            public float FuzzyEquals(string left, string right)
            {
                // Two nulls, or two identical strings, count as a full match before any splitting.
                if (string.Equals(left, right)) return 1f;
                if (left.IsNullOrEmpty() || right.IsNullOrEmpty()) return 0f;
                var lList = left.Split(';')
                    .Select(x => x.Trim())
                    .Distinct().ToList();
                var rList = right.Split(';')
                    .Select(x => x.Trim())
                    .Distinct().ToList();
                var intersect = lList.Intersect(rList).ToList();
                var sum = lList.Count() + rList.Count();
                // The result is twice the shared codes divided by both list sizes. For "a; b"
                // against "b;c;d", trimming gives one shared code, b, so the score is 2*1/(2+3) =
                // 0.4.
                return (intersect.Count()*2f)/sum;
            }
        }

        private class FuzzyDecimalComparer : IWeightedComparer<decimal>
        {
            private readonly decimal variation;

            public FuzzyDecimalComparer(decimal variation)
            {
                this.variation = variation;
            }

            public float FuzzyEquals(decimal left, decimal right)
            {
                var bigNumber = Math.Max(left, right);
                var smallNumber = Math.Min(left, right);

                // The relative gap is divided by the variation and capped at 1. For 100 and 90
                // with variation 0.2: |(90-100)/100| = 0.1, and 0.1/0.2 = 0.5, so the score is
                // 0.5. When the larger value is zero, the smaller value's magnitude is used in
                // place of the relative gap.
                return bigNumber == 0
                    ? Convert.ToSingle(1 - Math.Min(1, Math.Abs(smallNumber) / this.variation))
                    : Convert.ToSingle(1 - Math.Min(1, Math.Abs((smallNumber - bigNumber) / bigNumber) / this.variation));
            }
        }
    }
}
