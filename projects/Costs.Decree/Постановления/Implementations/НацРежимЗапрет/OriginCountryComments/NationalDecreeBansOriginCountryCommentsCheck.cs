/*
 * Selects origin-country comments for a purchase request from a set of ban rules, for either a
 * single-code request or a request with an original code plus classifier codes. Both public
 * methods feed one shared path. It returns null unless all specifications are selected, then
 * narrows the rules by the request's specification comment. It then takes the first remaining rule
 * that has comments and matches the request's codes. The order of the incoming rules decides which
 * of several matching rules wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Постановления.Common;
using Costs.Decree.Постановления.Interfaces;
using Costs.Decree.Постановления.НацРежимЗапрет;

namespace Costs.Decree.Постановления.Implementations.НацРежимЗапрет.OriginCountryComments
{
    public class NationalDecreeBansOriginCountryCommentsCheck
    {
        public NationalDecreeBansOriginCountryCommentsResult? CheckOkpd(
            NationalDecreeBansOkpdCheckRequest request,
            IEnumerable<NationalDecreeBansCheckRule> applicableBanRules)
            => CheckInternal(
                request: request,
                applicableBanRules: applicableBanRules,
                isApplicable: rule => DecreeCommonLogic.IsApplicableWitchMatchCodeTo(rule, request.Code).Matches
            );

        public NationalDecreeBansOriginCountryCommentsResult? CheckKtru(NationalDecreeBansKtruCheckRequest request,
            IEnumerable<NationalDecreeBansCheckRule> applicableBanRules)
            => CheckInternal(
                request: request,
                applicableBanRules: applicableBanRules,
                isApplicable: rule =>
                    DecreeCommonLogic.IsApplicableTo((IDecreeCheckOkpdRule)rule, request.OriginalCode) ||
                    request.ClassifierCodes.Any(cc => DecreeCommonLogic.IsApplicableTo((IDecreeCheckOkpdRule)rule, cc))
            );

        private NationalDecreeBansOriginCountryCommentsResult? CheckInternal<TRequest>(
            TRequest request,
            IEnumerable<NationalDecreeBansCheckRule> applicableBanRules,
            Func<NationalDecreeBansCheckRule, bool> isApplicable)
            where TRequest : INationalDecreeBanSpecificationsCheckRequest
        {
            // Without every specification selected, no comments are produced, whatever the rules
            // say.
            if (!request.AllSpecificationSelected)
            {
                return null;
            }

            var filteredRules = FilterRulesBySpecificationComment(request, applicableBanRules);

            // The null test runs first, so isApplicable is evaluated only for rules that carry
            // comments; the first such match in enumeration order wins, and null comes back when
            // none matches.
            var rule = filteredRules.FirstOrDefault(r => r.OriginCountryComments != null && isApplicable(r));
            return rule?.OriginCountryComments;
        }

        private IEnumerable<NationalDecreeBansCheckRule> FilterRulesBySpecificationComment(
            INationalDecreeBanSpecificationsCheckRequest request,
            IEnumerable<NationalDecreeBansCheckRule> rules)
        {
            // A null, empty or whitespace comment disables filtering and every rule passes
            // through.
            if (string.IsNullOrWhiteSpace(request.SpecificationComment))
            {
                return rules;
            }

            // Ordinal substring test: a comment "steel pipe, grade A" keeps a rule whose
            // Specification is "steel pipe"; rules with both fields blank are dropped whenever a
            // comment is present. Where is deferred, so it runs inside the FirstOrDefault call.
            return rules.Where(rule =>
                (!string.IsNullOrWhiteSpace(rule.Specification) && request.SpecificationComment.Contains(rule.Specification))
                || (!string.IsNullOrWhiteSpace(rule.NkmiSpecification) && request.SpecificationComment.Contains(rule.NkmiSpecification)));
        }
    }
}
