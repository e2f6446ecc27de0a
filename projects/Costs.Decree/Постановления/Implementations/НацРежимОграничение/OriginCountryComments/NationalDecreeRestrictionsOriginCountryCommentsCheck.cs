/*
 * Chooses which origin-country comments block to show for a check request. The OKPD and KTRU entry
 * points each pass CheckInternal their own test for whether a rule matches the request.
 * CheckInternal first narrows the rules by the request's specification comment, then keeps the
 * matching rules that carry comments. It returns the first block, or null when not all
 * specifications are selected and the blocks disagree. The ESKLP path skips filtering and returns
 * one rule's comments directly. Blocks are compared by their section text, not by reference,
 * through the nested comparer.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Постановления.Common;
using Costs.Decree.Постановления.НацРежимОграничение;

namespace Costs.Decree.Постановления.Implementations.НацРежимОграничение.OriginCountryComments
{
    /// <summary>
    /// Проверка страны происхождения.
    /// </summary>
    public class NationalDecreeRestrictionsOriginCountryCommentsCheck
    {
        /// <summary>
        /// A rule matches when IsApplicableWitchMatchCodeTo on the request's single code reports
        /// true in the first item of its tuple.
        /// </summary>
        public NationalDecreeRestrictionsOriginCountryCommentsResult CheckOkpd(
            NationalDecreeRestrictionsOkpdCheckRequest request, 
            IEnumerable<NationalDecreeRestrictionsCheckRule> applicableBanRules)
        {
           return CheckInternal(request, applicableBanRules,
                rule => rule.IsApplicableWitchMatchCodeTo(request.Code).Item1);
        }
        
        /// <summary>
        /// A rule matches when it applies to the original code or to any classifier code. Any stops
        /// at the first classifier code that matches.
        /// </summary>
        public NationalDecreeRestrictionsOriginCountryCommentsResult CheckKtru(
            NationalDecreeRestrictionsKtruCheckRequest request, 
            IEnumerable<NationalDecreeRestrictionsCheckRule> applicableBanRules)
        {
            return CheckInternal(request, applicableBanRules,
                rule => rule.IsApplicableTo(request.OriginalCode) ||
                        request.ClassifierCodes.Any(
                            cc => rule.IsApplicableTo(cc)));
        }

        /// <summary>
        /// Returns null for a null rule; otherwise returns the rule's comments object itself, with
        /// no filtering and no conflict check.
        /// </summary>
        public NationalDecreeRestrictionsOriginCountryCommentsResult CheckEsklp(NationalDecreeRestrictionsCheckRule applicableRuleInfo)
        {
            return applicableRuleInfo?.OriginCountryComments;
        }

        private NationalDecreeRestrictionsOriginCountryCommentsResult CheckInternal<TRequest>(
            TRequest request,
            IEnumerable<NationalDecreeRestrictionsCheckRule> applicableBanRules,
            System.Func<NationalDecreeRestrictionsCheckRule, bool> isApplicable)
            where TRequest : INationalDecreeRestrictionSpecificationsCheckRequest
        {
            // Input order is kept, so the result below is the earliest matching rule. The null
            // check comes first in the &&, so isApplicable is never called for rules without
            // comments.
            var originCountryCommentsList = FilterRulesBySpecificationComment(request, applicableBanRules)
                .Where(rule => rule.OriginCountryComments != null && isApplicable(rule))
                .Select(rule => rule.OriginCountryComments)
                .ToList();

            // Take(2) stops the scan once a second distinct block is found. Example: three rules,
            // two with the same section text and one different, give two distinct blocks and a
            // null result. If all three match in text, there is one distinct block and the first
            // is returned. When AllSpecificationSelected is true, differing blocks are ignored.
            if (!request.AllSpecificationSelected 
                && originCountryCommentsList
                           .Distinct(OriginCountryCommentsComparer.Instance)
                           .Take(2)
                           .Count() > 1)
            {
                return null;
            }

            
            // Null when no rule survived the filtering.
            return originCountryCommentsList.FirstOrDefault();
        }
        
        /// <summary>
        /// Value equality over the five section strings, so separate objects holding identical text
        /// count as one block in Distinct.
        /// </summary>
        private sealed class OriginCountryCommentsComparer : IEqualityComparer<NationalDecreeRestrictionsOriginCountryCommentsResult>
        {
            public static readonly OriginCountryCommentsComparer Instance = new OriginCountryCommentsComparer();

            public bool Equals(NationalDecreeRestrictionsOriginCountryCommentsResult x, NationalDecreeRestrictionsOriginCountryCommentsResult y)
            {
                if (ReferenceEquals(x, y)) return true;
                if (x == null || y == null) return false;

                // String == is an ordinal, case-sensitive comparison. A null section and an empty
                // one are not equal.
                return x.ForRussiaWithRegistrySection == y.ForRussiaWithRegistrySection
                       && x.ForRussiaWithoutRegistrySection == y.ForRussiaWithoutRegistrySection
                       && x.ForEaesExceptRussiaSection == y.ForEaesExceptRussiaSection
                       && x.ForOtherCountriesSection == y.ForOtherCountriesSection
                       && x.ForAllCountriesSection == y.ForAllCountriesSection;
            }

            public int GetHashCode(NationalDecreeRestrictionsOriginCountryCommentsResult obj)
            {
                if (obj == null)
                {
                    return 0;
                }

                // unchecked lets the multiply-add wrap around instead of throwing in a checked
                // build. A null section adds 0, which keeps the hash consistent with Equals
                // treating two nulls as equal.
                unchecked
                {
                    var hash = 17;
                    hash = hash * 23 + (obj.ForRussiaWithRegistrySection?.GetHashCode() ?? 0);
                    hash = hash * 23 + (obj.ForRussiaWithoutRegistrySection?.GetHashCode() ?? 0);
                    hash = hash * 23 + (obj.ForEaesExceptRussiaSection?.GetHashCode() ?? 0);
                    hash = hash * 23 + (obj.ForOtherCountriesSection?.GetHashCode() ?? 0);
                    hash = hash * 23 + (obj.ForAllCountriesSection?.GetHashCode() ?? 0);
                    return hash;
                }
            }
        }

        /// <summary>
        /// Keeps a rule when any of its three non-blank specification strings appears as a
        /// substring of the request's comment.
        /// </summary>
        private IEnumerable<NationalDecreeRestrictionsCheckRule> FilterRulesBySpecificationComment(
            INationalDecreeRestrictionSpecificationsCheckRequest request,
            IEnumerable<NationalDecreeRestrictionsCheckRule> rules)
        {
            // A blank or null comment turns the filter off, so every rule passes on.
            if (string.IsNullOrWhiteSpace(request.SpecificationComment))
            {
                return rules;
            }

            // Contains is ordinal and case-sensitive. Rules whose three strings are all blank are
            // dropped whenever a comment is present. Example: comment "тип А, исп. 2" with
            // Specification "тип А" keeps the rule; "Тип а" would not.
            return rules.Where(rule => 
                !string.IsNullOrWhiteSpace(rule.Specification) && request
                    .SpecificationComment
                    .Contains(rule.Specification) 
                || !string.IsNullOrWhiteSpace(rule.NkmiSpecification) && request
                    .SpecificationComment
                    .Contains(rule.NkmiSpecification)
                || !string.IsNullOrWhiteSpace(rule.NkmiSpecificationExclusion) && request
                    .SpecificationComment
                    .Contains(rule.NkmiSpecificationExclusion));
        }
    }
}
