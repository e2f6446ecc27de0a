/*
 * Finds a number in text that lies between two regex bounds and can scale it by a multiplier whose
 * pattern also appears between them. The constructor builds a lookaround pattern from the bounds.
 * Multipliers are registered afterwards with AddMultiplier and are read on every Match call.
 * ExtractNumber calls Match and multiplies the parsed number by the matched multiplier, if there
 * is one.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Mirivex.Helpers
{
    public struct MatchInsideBounds
    {
        public decimal? Number {get; set;}
        public string MultiplierText { get; set; }
        public decimal? MultiplierNumber { get; set; }
    }

    public class NumberFromTextExtractor
    {
        private readonly string _textPattern;
        /// <summary>
        /// Matches up to 18 integer digits, optionally followed by '.' or ',' and up to 11
        /// fractional digits; only the first such run in the bounded text is used.
        /// </summary>
        private readonly string _numberPattern = @"\d{1,18}((\.|,)\d{1,11})?";
        private Dictionary<string, decimal> _multiplierDictionary = new Dictionary<string, decimal>();

        /// <summary>
        /// The bounds go into the regex unescaped, so characters such as '(' or '.' act as regex
        /// syntax. The default lazy match stops at the first right bound; a greedy match runs to
        /// the last one.
        /// </summary>
        public NumberFromTextExtractor(string leftBound, string rightBound, bool greedy = false)
        {
            var modifier = greedy ? string.Empty : "?";

            // The lookbehind and lookahead keep the bounds out of match.Value, so only the text
            // between them is searched.
            _textPattern = $@"(?<={leftBound})(.*{modifier})(?={rightBound})";
        }

        public void AddMultiplier(string pattern, decimal value)
        {
            // Dictionary.Add throws if the same pattern is added twice.
            _multiplierDictionary.Add(pattern, value);
        }

        public decimal? ExtractNumber(string source)
        {
            var match = Match(source);

            if(match.Number == null)
                return null;

            // Without a multiplier the number is used as is; e.g. "2,5" with a matched multiplier
            // of 1000 gives 2500.
            return match.Number.Value * (match.MultiplierNumber ?? 1);
        }
        
        public MatchInsideBounds Match(string source)
        {
            var result = new MatchInsideBounds();

            // Singleline lets '.' cross newlines, so bounds on different lines still match.
            var match = Regex.Match(source, _textPattern, RegexOptions.Singleline);

            if (!match.Success)
            {
                return result;
            }

                        var numberIndsides = Regex.Match(match.Value, _numberPattern, RegexOptions.Singleline).Value;

            // Both '.' and ',' are read as the decimal separator, whatever the machine's culture.
            var parsedNumber = decimal.TryParse(numberIndsides.Replace(',', '.'), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var number) ? (decimal?) number : null;

            // A bounded region with no digits leaves Number null, because parsing the empty string
            // fails.
            result.Number = parsedNumber;
        
            // Patterns are tried in the dictionary's enumeration order. The first one that matches
            // anywhere in the bounded text wins, even if it is not next to the number.
            foreach (var mult in _multiplierDictionary)
            {
                var multMatch = Regex.Match(match.Value, mult.Key, RegexOptions.Singleline);

                if (multMatch.Success)
                {
                    result.MultiplierText = multMatch.Value;
                    result.MultiplierNumber = mult.Value;
                    break;
                }
            }

            return result;
        }
    }
}
