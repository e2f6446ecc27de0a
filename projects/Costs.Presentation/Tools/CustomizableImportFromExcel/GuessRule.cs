/*
 * Builds scoring rules that rate a string with a decimal relevance, where zero means no match and
 * one a full match. The regex and exact rules both derive from the lambda rule and pass a closure
 * to its constructor, so Match just invokes that closure. A caller can rank several rules by the
 * values they return.
 */
using System;
using System.Text.RegularExpressions;
using Mirivex.Clr;

namespace Costs.Tools.CustomizableImportFromExcel
{
    public static class GuessRule
    {
        public static readonly decimal NoMatch = 0;
        public static readonly decimal Match = 1;
    }

    public static class GuessRuleFactory
    {
        public static IGuessRule CreateLambdaRule(Func<string, decimal> func)
        {
            return new LambdaRule(func);
        }

        public static IGuessRule CreateRegexRule(string pattern)
        {
            // Default relevance of 1 equals GuessRule.Match.
            return new RegexRule(pattern, 1);
        }

        public static IGuessRule CreateRegexRule(string pattern, decimal relevance)
        {
            return new RegexRule(pattern, relevance);
        }

        public static IGuessRule CreateExactRule(string pattern, StringComparison stringComparison = StringComparison.OrdinalIgnoreCase)
        {
            return new ExactRule(pattern, stringComparison);
        }

        private class LambdaRule : IGuessRule
        {
            private readonly Func<string, decimal> func;

            public LambdaRule(Func<string, decimal> func)
            {
                this.func = func;
            }

            public decimal Match(string name)
            {
                return func(name);
            }
        }

        private class RegexRule : LambdaRule
        {
            private readonly string _pattern;

            /// <summary>
            /// Matching ignores case and searches anywhere in the input unless the pattern is
            /// anchored, so pattern "sum" matches "Total sum". A hit returns the given relevance,
            /// such as 0.5; a miss returns NoMatch.
            /// </summary>
            public RegexRule(string pattern, decimal relavance = 1m)
                : base(input => Regex.IsMatch(input.NullAsEmpty(), pattern.NullAsEmpty(), RegexOptions.IgnoreCase)
                    ? relavance
                    : GuessRule.NoMatch)
            {
                _pattern = pattern;
            }

            /// <summary>
            /// Only regex rules override ToString, which yields the pattern text.
            /// </summary>
            public override string ToString()
            {
                return _pattern;
            }
        }

        private class ExactRule : LambdaRule
        {
            /// <summary>
            /// Compares the whole string, ignoring case by default. The result is only Match or
            /// NoMatch, with no relevance scale.
            /// </summary>
            public ExactRule(string pattern, StringComparison stringComparison = StringComparison.OrdinalIgnoreCase)
                : base(input => string.Equals(input, pattern, stringComparison)
                    ? GuessRule.Match
                    : GuessRule.NoMatch)
            {
            }
        }
    }
}
