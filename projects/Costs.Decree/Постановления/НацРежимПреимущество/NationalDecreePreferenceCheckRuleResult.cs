using System;
using System.Collections.Generic;

namespace Costs.Decree.Постановления.НацРежимПреимущество
{
    /// <summary>
    /// One rule match, holding the code that matched and that rule's general comments.
    /// </summary>
    public class NationalDecreePreferenceCheckRuleResult
    {
        /// <summary>
        /// Код ОКПД или один из специфицирующих классификаторов, на котором сопоставился декрет.
        /// </summary>
        public String MatchedByCode { get; set; }

        /// <summary>
        /// Общие комментарии
        /// </summary>
        public List<String> GenericComments { get; set; }
    }
}
