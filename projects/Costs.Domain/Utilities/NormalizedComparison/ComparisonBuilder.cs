/*
 * Scores how alike two objects of the same type are, as a number from 0 to 1. A builder is made
 * for one pair, and callers then read fields through accessor delegates. Add records each field's
 * similarity with a weight, while the Mandatory methods demand that a field be equal. All of these
 * share the MandatoryFailed flag: once any mandatory check fails, later calls do nothing and
 * CalcResult returns 0. Otherwise CalcResult reduces the collected (similarity, weight) pairs to a
 * weighted average.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;
using MoreLinq;

namespace Costs.Domain.Utilities.NormalizedComparison
{
    /// <summary>
    /// Builder to compare entities and return result from 0 to 1, combining set of compared fields with its weights
    /// </summary>
    public class ComparisonBuilder<T> where T : class
    {
        /// <summary>
        /// Bundles the per-type comparers that Add delegates to; bool fields reuse DecimalComparer.
        /// </summary>
        public class ComparersSuit
        {
            /// <summary>
            /// Shared instance used by every builder made with the two-argument constructor, so a
            /// change to its public fields affects all of them.
            /// </summary>
            public static ComparersSuit DefaultComparers = new ComparersSuit
                {StringComparer = new StringNormalizedComparer(), DecimalComparer = new DecimalNormalizedComparer(), DateTimeComparer = new DateTimeNormalizedComparer() };

            public INormalizedComparer<decimal> DecimalComparer;
            public INormalizedComparer<string> StringComparer;
            public INormalizedComparer<DateTime> DateTimeComparer;
        }


        private readonly ComparersSuit comparers;
        /// <summary>
        /// Holds one entry for each field that Add actually scored; fields skipped as empty leave
        /// no entry, so they neither raise nor lower the result.
        /// </summary>
        private readonly List<(float similarity, float weight)> valuesWithWeights = new List<(float, float)>();
        private readonly T x1;
        private readonly T x2;


        #region constructors

        public ComparisonBuilder(T object1, T object2) : this(object1, object2, ComparersSuit.DefaultComparers)
        {
        }

        public ComparisonBuilder(T object1, T object2, ComparersSuit comparers)
        {
            x1 = object1;
            x2 = object2;
            this.comparers = comparers;
        }

        #endregion


        #region public methods

        /// <summary>
        /// If either value is null or zero the field is skipped, so zero counts as empty rather
        /// than as an amount.
        /// </summary>
        public void Add(Func<T, decimal?> accessor, float weight)
        {
            if (MandatoryFailed)
                return;
            decimal? val1 = accessor(x1);
            decimal? val2 = accessor(x2);
            if ((val1 != null) && (val1 != 0) && (val2 != null) && (val2 != 0))
                valuesWithWeights.Add((comparers.DecimalComparer.GetSimilarity(val1.Value, val2.Value), weight));
        }

        public void Add(Func<T, bool?> accessor, float weight)
        {
            if (MandatoryFailed)
                return;
            bool? val1 = accessor(x1);
            bool? val2 = accessor(x2);
            if (val1 == null || val2 == null)
                return;
            // Maps true to 1 and false to 0 and scores them with the decimal comparer.
            valuesWithWeights.Add(
                    (comparers.DecimalComparer.GetSimilarity(val1.Value ? 1 : 0, val2.Value ? 1 : 0), weight));
        }

        public void Add(Func<T, DateTime?> accessor, float weight)
        {
            if (MandatoryFailed)
                return;
            DateTime? val1 = accessor(x1);
            DateTime? val2 = accessor(x2);
            if (val1 == null || val2 == null)
                return;
            valuesWithWeights.Add(
                    (comparers.DateTimeComparer.GetSimilarity(val1.Value, val2.Value), weight));
        }

        public void Add(Func<T, string> accessor, float weight)
        {
            if (MandatoryFailed)
                return;
            string val1 = accessor(x1);
            string val2 = accessor(x2);
            // Null, empty or whitespace on either side skips the field.
            if (string.IsNullOrWhiteSpace(val1) || string.IsNullOrWhiteSpace(val2))
                return;
            valuesWithWeights.Add((comparers.StringComparer.GetSimilarity(val1, val2), weight));
        }

        /// <summary>
        /// Sets the failure flag when both values are present and non-zero but differ; if either is
        /// null or zero the check passes. Returns the flag, which stays true once set because it is
        /// only ever ORed.
        /// </summary>
        public bool MandatoryIfNotEmpty(Func<T, decimal?> accessor)
        {
            if (MandatoryFailed)
                return true;
            decimal? val1 = accessor(x1);
            decimal? val2 = accessor(x2);
            if ((val1 != null) && (val1 != 0) && (val2 != null) && (val2 != 0))
                MandatoryFailed |= val1 != val2;
            return MandatoryFailed;
        }

        /// <summary>
        /// The check applies only when both values are non-null.
        /// </summary>
        public bool MandatoryIfNotEmpty(Func<T, bool?> accessor)
        {
            if (MandatoryFailed)
                return true;
            bool? val1 = accessor(x1);
            bool? val2 = accessor(x2);
            if ((val1 != null) && (val2 != null))
                MandatoryFailed |= val1 != val2;
            return MandatoryFailed;
        }

        public bool MandatoryIfNotEmpty(Func<T, DateTime?> accessor)
        {
            if (MandatoryFailed)
                return true;
            DateTime? val1 = accessor(x1);
            DateTime? val2 = accessor(x2);
            // Exact equality, so the same day at different times fails.
            if (val1 != null && val2 != null)
                MandatoryFailed |= val1 != val2;
            return MandatoryFailed;
        }

        /// <summary>
        /// Compares with Equals rather than !=, but like the others it passes when either side is
        /// null.
        /// </summary>
        public bool Mandatory(Func<T, СпособЗакупкиEisProjection> accessor)
        {
            if (MandatoryFailed)
                return true;
            СпособЗакупкиEisProjection val1 = accessor(x1);
            СпособЗакупкиEisProjection val2 = accessor(x2);
            if (val1 != null && val2 != null)
                MandatoryFailed |= !val1.Equals(val2);
            return MandatoryFailed;
        }

        /// <summary>
        /// Uses ordinal equality, so differences in case or surrounding spaces fail the check;
        /// blank on either side skips it.
        /// </summary>
        public bool MandatoryIfNotEmpty(Func<T, string> accessor)
        {
            if (MandatoryFailed)
                return true;
            string val1 = accessor(x1);
            string val2 = accessor(x2);
            if (!string.IsNullOrWhiteSpace(val1) && !string.IsNullOrWhiteSpace(val2))
                MandatoryFailed |= val1 != val2;
            return MandatoryFailed;
        }

        /// <summary>
        ///     returns value from 0 to 1, or 0 if a mandatory field failed
        /// </summary>
        public float CalcResult()
        {
            if (MandatoryFailed)
                return 0;

            // With no scored fields there is nothing to average, so the result is 0, the same as a
            // total mismatch.
            if (valuesWithWeights.Count == 0)
                return 0;

            // Both sums are divided by the largest weight, which cancels out, so the result is the
            // sum of similarity times |weight| over the sum of |weight|. For example, similarities
            // 1 and 0 with weights 10 and 30 give maxWeight 30 and (10/30)/(40/30) = 0.25.
            double maxWeight = Math.Abs(valuesWithWeights.Max(x => x.weight));
            return (float)(valuesWithWeights.Sum(x => (x.similarity * Math.Abs(x.weight)) / maxWeight) /
                           valuesWithWeights.Sum(x => Math.Abs(x.weight) / maxWeight));
        }

        #endregion
        /// <summary>
        /// Set by any failed mandatory check and never cleared; it short-circuits every Add and
        /// Mandatory call and forces CalcResult to 0.
        /// </summary>
        private bool MandatoryFailed;
    }
}
