/*
 * Holds the outcome of one preference check: the decree flag, the decree info, recommendations,
 * per-rule results and free-form comments.
 */
using Costs.Decree.Постановления.Implementations.НацРежимПреимущество.Recommendations;
using Costs.Decree.Постановления.Interfaces;

using System.Collections.Generic;

namespace Costs.Decree.Постановления.НацРежимПреимущество
{
    public class NationalDecreePreferenceCheckResult
    {
        public bool UnderDecree { get; set; }

        public IDecreeCheckInfo DecreeInfo { get; set; }

        public NationalDecreePreferenceRecommendationsResult Recommendations { get; set; }

        /// <summary>
        /// Both collections start empty rather than null, so they can be enumerated without a null
        /// check unless a caller assigns null.
        /// </summary>
        public IReadOnlyCollection<NationalDecreePreferenceCheckRuleResult> RuleResults { get; set; } =
            new List<NationalDecreePreferenceCheckRuleResult>();

        public List<string> GenericComments { get; set; } = new List<string>();
    }
}
