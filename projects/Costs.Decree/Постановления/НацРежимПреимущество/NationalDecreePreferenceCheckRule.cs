/*
 * Holds the OKPD codes one preference rule applies to and the generic notes it attaches, and turns
 * a matched code into a rule result. The result shares the rule's GenericComments list by
 * reference, so editing a result's list in place would change the rule's list too.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Decree.Постановления.НацРежимПреимущество
{
    public class NationalDecreePreferenceCheckRule : Interfaces.IDecreeCheckOkpdRule
    {
        /// <summary>
        /// Включенные коды
        /// </summary>
        public IReadOnlyList<string> IncludedCodes { get; } = new List<string>();

        /// <summary>
        /// Исключенные коды
        /// </summary>
        public IReadOnlyList<string> ExcludedCodes { get; } = new List<string>();

        public List<String> GenericComments = new List<String>();


        public NationalDecreePreferenceCheckRule(List<string> codes)
        {
            IncludedCodes = codes;
        }


        /// <summary>
        /// Добавляет общие комментарии для указанных кодов
        /// </summary>
        public void WithGenericComments(params string[] genericComments)
        {
            // Replaces any earlier notes with a new list; a call with no arguments leaves an empty
            // list.
            GenericComments = genericComments.ToList();
        }


        public NationalDecreePreferenceCheckRuleResult ToRuleCheckResult(string matchedByCode)
        {
            return new NationalDecreePreferenceCheckRuleResult
            {
                MatchedByCode = matchedByCode,

                GenericComments = GenericComments,
            };
        }
    }
}
