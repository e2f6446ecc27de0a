/*
 * Pairs two collections of Спецификация, first by exact keys and then by a weighted fuzzy
 * comparison. SearchPairs runs each key selector in order on whatever is still unmatched, so
 * earlier selectors take precedence. Each pair it finds is removed from LeftUnmatched and
 * RightUnmatched. The leftovers then go to FuzzyPairSearcher, and anything it cannot pair stays in
 * the unmatched lists.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Costs.Domain.Utilities.WeightedComparer;

namespace Costs.Eis.ContractsAndNotifications.СлияниеСЗакупкамиВБазе
{
    public class СпецификацияMatchResult
    {
        public class Pair
        {
            public Спецификация left;
            public Спецификация right;
        }

        public List<Pair> Pairs = new List<Pair>();
        public List<Спецификация> LeftUnmatched = new List<Спецификация>();
        public List<Спецификация> RightUnmatched = new List<Спецификация>();
    }

    public class СпецификацияMatchSearcher
    {
        public СпецификацияMatchResult SearchPairs(
            IEnumerable<Спецификация> left,
            IEnumerable<Спецификация> right,
            IEnumerable<System.Func<Спецификация, string>> keySelectors)
        {
            var res = new СпецификацияMatchResult();
            // ToList makes new lists, so the removals below never touch the caller's sequences.
            res.LeftUnmatched = left.ToList();
            res.RightUnmatched = right.ToList();

            foreach (var keyGetter in keySelectors)
            {
                var leftIndex = IndexByKey(res.LeftUnmatched, keyGetter);
                var rightIndex = IndexByKey(res.RightUnmatched, keyGetter);

                // A key forms a pair only when it is unique on both sides. For example, left keys
                // A, A, B and right keys B, C give one pair (B), while both A items remain for
                // later selectors or the fuzzy pass.
                foreach (var rightKey in rightIndex.Keys)
                {
                    if (leftIndex.TryGetValue(rightKey, out var leftSpec))
                    {
                        var rightSpec = rightIndex[rightKey];
                        res.Pairs.Add(new СпецификацияMatchResult.Pair {left = leftSpec, right = rightSpec});
                        res.LeftUnmatched.Remove(leftSpec);
                        res.RightUnmatched.Remove(rightSpec);
                    }
                }
            }

            var comparer = ЗакупкаWeightedComparerFactory.CreateСпецификацияComparer();
            var searcher = new FuzzyPairSearcher<Спецификация>(res.LeftUnmatched, comparer);
            var fuzzyPairs = searcher.FindPairs(res.RightUnmatched, false);
            foreach (var fuzzyPair in fuzzyPairs)
            {
                res.Pairs.Add(
                    new СпецификацияMatchResult.Pair {left = fuzzyPair.HostObject, right = fuzzyPair.InObject});
                res.LeftUnmatched.Remove(fuzzyPair.HostObject);
                res.RightUnmatched.Remove(fuzzyPair.InObject);
            }

            return res;
        }

        /// <summary>
        /// Drops groups whose key is null or empty and keys shared by more than one item, then maps
        /// each remaining key to its single item.
        /// </summary>
        private static Dictionary<string, Спецификация> IndexByKey(IEnumerable<Спецификация> specs,
            System.Func<Спецификация, string> keySelector)
        {
            return specs.GroupBy(keySelector)
                .Where(g => !string.IsNullOrEmpty(g.Key) && g.Count() == 1)
                .Select(g => g.Single())
                .ToDictionary(keySelector);
        }
    }
}
