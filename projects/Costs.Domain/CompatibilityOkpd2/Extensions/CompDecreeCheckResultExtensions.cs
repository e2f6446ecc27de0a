/*
 * Extension methods over sequences of CompoundDecreeCheckResult: one collects the distinct matched
 * comment texts, and the other builds a key from the decree GUIDs that does not depend on input
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Extensions;
using Costs.Decree.Models;

namespace Costs.CompatibilityOkpd2.Extensions
{
    public static class CompDecreeCheckResultExtensions
    {
        public static List<string> GetComments(this IEnumerable<CompoundDecreeCheckResult> checkResults)
        {
            return checkResults
                .SelectMany(GetComments)
                .Distinct()
                .ToList();
        }
        /// <summary>
        /// Reads comments from CheckResult first and from KtruCheckResult only when CheckResult is
        /// null. If both are null it throws NullReferenceException, so every element passed to the
        /// public overload must carry one of them.
        /// </summary>
        private static List<string> GetComments(CompoundDecreeCheckResult checkResult)
        {
            if (checkResult.CheckResult != null)
            {
                return checkResult.CheckResult
                    .MatchedComments
                    .Select(z => z.Comment.Text)
                    .ToList();
            }
            if (checkResult.KtruCheckResult != null)
            {
                return checkResult.KtruCheckResult
                    .MatchedComments
                    .Select(z => z.Comment.Text)
                    .ToList();
            }
            throw new NullReferenceException
                ("CheckResult или KtruCheckResult должна быть не нулевой");
        }
        /// <summary>
        /// GUIDs are sorted before being joined with underscores, so the same set of decrees always
        /// gives the same key. For example, GUIDs b and a both give "a_b".
        /// </summary>
        public static string GetGroupKey(this IEnumerable<CompoundDecreeCheckResult> checkResults)
        {
            return String.Join("_",checkResults
                .Select(x => x.DecreeInfo.Guid)
                .OrderBy(x => x));
        }
    }
}
