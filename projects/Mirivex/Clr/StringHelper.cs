/*
 * Picks, from a list of known names, the one nearest to a given string by Levenshtein edit
 * distance after both sides are lowercased; FindBestMatchString walks the candidates and asks
 * EditDistance for each.
 */
using System;
using System.Collections.Generic;

namespace Mirivex.Clr
{
    /// <summary>
    /// Spelling helpers for suggesting the nearest known name.
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// The candidate with the smallest edit distance to the value (case is ignored); null when
        /// there are no candidates.
        /// </summary>
        public static string FindBestMatchString(string value, IEnumerable<string> candidates)
        {
            string best = null;
            var bestDistance = int.MaxValue;
            foreach (var candidate in candidates)
            {
                if (candidate == null) continue;
                var distance = EditDistance((value ?? "").ToLowerInvariant(), candidate.ToLowerInvariant());
                // Strict less-than keeps the first candidate on a tie; a null value is compared as
                // empty, so the distance is then the candidate's length and the shortest candidate
                // wins.
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    best = candidate;
                }
            }
            return best;
        }

        private static int EditDistance(string a, string b)
        {
            // Two rows of the distance table: previous[j] is the distance from a's first i-1
            // characters to b's first j; the rows swap after each i, so previous holds the last
            // finished row. Example: "cat" against "cut" gives 1, one substitution.
            var previous = new int[b.Length + 1];
            var current = new int[b.Length + 1];
            for (var j = 0; j <= b.Length; j++) previous[j] = j;
            for (var i = 1; i <= a.Length; i++)
            {
                current[0] = i;
                for (var j = 1; j <= b.Length; j++)
                {
                    var cost = a[i - 1] == b[j - 1] ? 0 : 1;
                    current[j] = Math.Min(Math.Min(current[j - 1] + 1, previous[j] + 1), previous[j - 1] + cost);
                }
                var swap = previous;
                previous = current;
                current = swap;
            }
            return previous[b.Length];
        }
    }
}
