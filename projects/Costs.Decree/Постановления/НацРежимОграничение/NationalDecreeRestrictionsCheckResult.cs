/*
 * Holds the outcome of a national-regime restriction check: the rule results and a separate
 * supplemental set, whether the item falls under the decree and its check info, and attached
 * recommendations and origin-country comments.
 */
using System.Collections.Generic;
using Costs.Decree.Постановления.Implementations.НацРежимОграничение.OriginCountryComments;
using Costs.Decree.Постановления.Implementations.НацРежимОграничение.Recommendations;
using Costs.Decree.Постановления.Interfaces;

namespace Costs.Decree.Постановления.НацРежимОграничение
{
    public class NationalDecreeRestrictionsCheckResult
    {
        /// <summary>
        /// Both rule collections start as empty lists, so they are empty rather than null unless a
        /// setter assigns null.
        /// </summary>
        public IReadOnlyCollection<NationalDecreeRestrictionsCheckRuleResult> RuleResults { get; set; } = new List<NationalDecreeRestrictionsCheckRuleResult>();
        public bool UnderDecree { get; set; }
        public IDecreeCheckInfo DecreeInfo { get; set; }
        public bool IsSingleNkmiMatch { get; set; }
        public IReadOnlyCollection<NationalDecreeRestrictionsCheckRuleResult> SupplementalRuleResults { get; set; } = new List<NationalDecreeRestrictionsCheckRuleResult>();
        public NationalDecreeRestrictionsRecommendationsResult Recommendations { get; set; }
        public NationalDecreeRestrictionsOriginCountryCommentsResult OriginCountryComments { get; set; }
    }
}
