/*
 * Wraps either a plain or a KTRU check result and reads comments and decree info from CheckResult
 * when it is set, otherwise from KtruCheckResult. At least one of the two must be non-null before
 * those getters are read.
 */
using System.Collections.Generic;

namespace Costs.Decree.Models
{
    public class CompoundDecreeCheckResult
    {
        public DecreeCheckResult CheckResult { get; set; }
        public DecreeKtruCheckResult KtruCheckResult { get; set; }
        public IReadOnlyList<MatchedComment> MatchedComments =>
            CheckResult == null ? KtruCheckResult.MatchedComments : CheckResult.MatchedComments;

        public DecreeInfo DecreeInfo => CheckResult == null ? KtruCheckResult.DecreeInfo : CheckResult.DecreeInfo;

        public override string ToString()
        {
            // Prints the decree code and the verdict, e.g. "<code>: True"; the KTRU flag is used
            // only when CheckResult is null.
            return $"{DecreeInfo?.УсловныйКод}: {CheckResult?.UnderDecree ?? KtruCheckResult?.UnderDecree}";
        }
    }
}
