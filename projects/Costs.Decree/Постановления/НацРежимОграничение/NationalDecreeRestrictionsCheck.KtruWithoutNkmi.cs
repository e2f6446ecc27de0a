/*
 * Checks a KTRU request without an NKMI part against the national-regime restriction rules. Every
 * active rule is matched against the original code and against each classifier code. If nothing
 * matches, the result is "not under decree"; otherwise there is one rule result per match, tagged
 * with its code and code type. A specification comment on the request clears the rule-level
 * specification comments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Постановления.НацРежимЗапрет;
using Costs.Decree.Постановления.Common;
using Costs.Decree.Постановления;
using Costs.Decree.Постановления.Interfaces;

namespace Costs.Decree.Постановления.НацРежимОграничение
{
    public partial class NationalDecreeRestrictionsCheck : IDecreeCheckInfo
    {
        private NationalDecreeRestrictionsCheckResult CheckKtruWithoutNkmi(NationalDecreeRestrictionsKtruCheckRequest request)
        {
            // The cast names the tuple parts returned by the matcher so the filter and the later
            // ResultComment lookup can use them; Item1 keeps the matched code.
            var primaryCodeApplicableRules = (request.OriginalCode,
                    ActiveRules
                        .Select(rule => new { Rule = rule, ApplicableInfo = ((bool IsApplicable, string ResultComment))rule.IsApplicableWitchMatchCodeTo(request.OriginalCode) })
                        .Where(applicableRuleInfo => applicableRuleInfo.ApplicableInfo.IsApplicable)
                        .ToList());

            // The inner rule queries are not materialized, so each later enumeration runs the
            // rules against that classifier code again.
            var classifierCodeApplicableRules = request.ClassifierCodes
                .Select(classifierCode => (classifierCode, ActiveRules
                        .Select(rule => new { Rule = rule, ApplicableInfo = ((bool IsApplicable, string ResultComment))rule.IsApplicableWitchMatchCodeTo(classifierCode) })
                        .Where(applicableRuleInfo => applicableRuleInfo.ApplicableInfo.IsApplicable)))
                .ToList();

            // Without a match on any code, RuleResults is left unset.
            if (!primaryCodeApplicableRules.Item2.Any() && !classifierCodeApplicableRules.Any(a => a.Item2.Any()))
            {
                return new NationalDecreeRestrictionsCheckResult { UnderDecree = false, DecreeInfo = this };
            }

            var originalCodeRuleResult = primaryCodeApplicableRules.Item2
                .Select(ruleInfo => ruleInfo.Rule.ToRuleCheckResult(primaryCodeApplicableRules.Item1, MatchedCodeType.OriginalCode, ruleInfo.ApplicableInfo.ResultComment))
                .ToList();

            var classifierCodeRuleResults = classifierCodeApplicableRules
                .SelectMany(sm => sm.Item2.Select(s => s.Rule.ToRuleCheckResult(sm.Item1, MatchedCodeType.ClassifierCode, s.ApplicableInfo.ResultComment)))
                .ToList();

            // Original-code results come first, then classifier-code results in the request's code
            // order.
            var results = originalCodeRuleResult.Concat(classifierCodeRuleResults).ToList();

            if (!string.IsNullOrEmpty(request.SpecificationComment))
            {
                results.ForEach(fe =>
                {
                    // A request comment replaces rule comments, except on results flagged
                    // PersistentSpecificationComment; both NKMI comments are always cleared.
                    if (!fe.PersistentSpecificationComment)
                    {
                        fe.SpecificationComment = String.Empty;
                    }
                    fe.NkmiSpecificationComment = String.Empty;
                    fe.NkmiSpecificationExclusionComment = String.Empty;

                    // Generic comments survive only when the request comment ends with
                    // DRUGS_SPECIFICATION.
                    if (!request.SpecificationComment.EndsWith(DRUGS_SPECIFICATION))
                    {
                        fe.GenericComments = new List<string>();
                    }
                });
            }

            return new NationalDecreeRestrictionsCheckResult
            {
                UnderDecree = true,
                DecreeInfo = this,
                RuleResults = results
            };
        }

        private bool HasAnyRuleSpecificationComment(IEnumerable<NationalDecreeRestrictionsCheckRuleResult> ruleResults)
        {
            // Returns false for an empty sequence.
            return ruleResults.Any(HasAnySpecificationComment);
        }

        private bool HasAnySpecificationComment(NationalDecreeRestrictionsCheckRuleResult ruleResult)
        {
            // A result counts if any of its three specification comment fields is non-empty.
            return !string.IsNullOrEmpty(ruleResult.SpecificationComment) ||
                   !string.IsNullOrEmpty(ruleResult.NkmiSpecificationComment) ||
                   !string.IsNullOrEmpty(ruleResult.NkmiSpecificationExclusionComment);
        }
    }
}
