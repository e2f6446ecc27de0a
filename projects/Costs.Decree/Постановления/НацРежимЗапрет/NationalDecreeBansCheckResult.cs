/*
 * Collects the outcome of a ban check: the decree flag and info, per-rule results, and optional
 * recommendations and origin-country comments.
 */
using Costs.Decree.Постановления.Implementations.НацРежимЗапрет.Recommendations;
using System.Collections.Generic;
using Costs.Decree.Постановления.Implementations.НацРежимЗапрет.OriginCountryComments;
using Costs.Decree.Постановления.Interfaces;

namespace Costs.Decree.Постановления.НацРежимЗапрет
{
    public class NationalDecreeBansCheckResult
    {
        public bool UnderDecree { get; set; }
        public IDecreeCheckInfo? DecreeInfo { get; set; }
        public bool IsSingleNkmiMatch { get; set; }
        /// <summary>
        /// Starts as an empty list so consumers can enumerate without a null check.
        /// </summary>
        public IReadOnlyCollection<NationalDecreeBansCheckRuleResult> RuleResults { get; set; } = new List<NationalDecreeBansCheckRuleResult>();
        public NationalDecreeBansRecommendationsResult? Recommendations { get; set; }
        /// <summary>
        /// The origin-country check returns null when not every specification is selected or no
        /// rule matches.
        /// </summary>
        public NationalDecreeBansOriginCountryCommentsResult? OriginCountryComments { get; set; }
    }
}
