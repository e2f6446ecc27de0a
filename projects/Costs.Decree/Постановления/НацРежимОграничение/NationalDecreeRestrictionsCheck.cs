/*
 * Decides whether a purchase item falls under the foreign-goods restriction rules for OKPD, ESKLP
 * and KTRU requests, by matching the request's codes against the rules active at the injected
 * clock's current time. Each entry point filters the active rules by code and turns each match
 * into a rule result. It then clears comment fields that the request's chosen specification or
 * source makes irrelevant, and adds origin-country comments and recommendations from two helper
 * checkers. The KTRU path branches on how many NKMI codes the request carries, tags every result
 * with flags for how it matched, and drops results the NKMI specification does not allow. Requests
 * are mutated along the way, and the origin-country checker then reads the changed request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Interfaces;
using Costs.Decree.Постановления.Common;
using Costs.Decree.Постановления.Implementations.НацРежимОграничение;
using Costs.Decree.Постановления.Implementations.НацРежимОграничение.OriginCountryComments;
using Costs.Decree.Постановления.Implementations.НацРежимОграничение.Recommendations;
using Costs.Decree.Постановления.НацРежимЗапрет;
using Costs.Decree.Постановления.Interfaces;

namespace Costs.Decree.Постановления.НацРежимОграничение
{
    public partial class NationalDecreeRestrictionsCheck : IDecreeCheckInfo
    {
        /// <summary>
        /// Read on every enumeration of ActiveRules, so whether a rule is active is judged at call
        /// time, not at construction.
        /// </summary>
        private readonly IDecreeClock _clock;
        /// <summary>
        /// Produces the Recommendations of a result; it is only consulted once a request is found
        /// to be under the decree.
        /// </summary>
        private readonly NationalDecreeRestrictionsRecommendationsCheck _recommendationsChecker;
        /// <summary>
        /// Receives the request (after this class has mutated it) and the matched rules, and
        /// produces the origin-country comments.
        /// </summary>
        private readonly NationalDecreeRestrictionsOriginCountryCommentsCheck _originCountryCommentsChecker;

        public string ShortName => "1875 (Ограничение)";

        public string Name => "Ограничение закупок иностранных товаров";

        /// <summary>
        /// A non-empty specification comment ending with this text keeps the rule results' generic
        /// comments; any other non-empty specification comment empties them.
        /// </summary>
        private const string DRUGS_SPECIFICATION = "Препараты лекарственные";

        /// <summary>
        /// Uses the system clock; the other constructor lets callers fix the time that rule
        /// activity is judged against.
        /// </summary>
        public NationalDecreeRestrictionsCheck()
            : this(new SystemDecreeClock())
        {
        }

        public NationalDecreeRestrictionsCheck(IDecreeClock clock)
        {
            this._clock = clock;

            this.InitRules();

            this._recommendationsChecker = new NationalDecreeRestrictionsRecommendationsCheck();
            this._originCountryCommentsChecker = new NationalDecreeRestrictionsOriginCountryCommentsCheck();
        }

        /// <summary>
        /// Not cached: each enumeration re-runs IsActive for every rule with a fresh UtcNow
        /// reading, which is why callers materialise it with ToList before reusing the matches.
        /// </summary>
        private IEnumerable<NationalDecreeRestrictionsCheckRule> ActiveRules => _rules.Where(rule => rule.IsActive(_clock.UtcNow));

        /// <summary>
        /// Matches the active rules against the OKPD code alone. It returns not-under-decree when
        /// the check is ignored or no rule applies; otherwise it returns per-rule results plus
        /// comments and recommendations.
        /// </summary>
        public NationalDecreeRestrictionsCheckResult CheckOkpd(NationalDecreeRestrictionsOkpdCheckRequest request)
        {
            // Short-circuits before any rule matching; the returned result carries no rule
            // results, comments or recommendations.
            if (request.IgnoreCheck)
            {
                return new NationalDecreeRestrictionsCheckResult { UnderDecree = false, DecreeInfo = this };
            }

            // The cast names the parts of the rule's applicability answer; only rules reporting
            // applicability are kept, each with the code fragment it matched on.
            var applicableRules = ActiveRules.Select(rule => new
            {
                Rule= rule,
                ApplicableInfo = ((bool IsApplicable, string MatchedCode))rule.IsApplicableWitchMatchCodeTo(request.Code)
            })
                .Where(applicableRuleInfo => applicableRuleInfo.ApplicableInfo.IsApplicable)
                .ToList();

            if (!applicableRules.Any())
            {
                return new NationalDecreeRestrictionsCheckResult { UnderDecree = false, DecreeInfo = this };
            }
            // Each applicable rule yields one result flagged OriginalCode, built from the request
            // code and the fragment that rule matched.
            var ruleResults = applicableRules.Select(applicableRuleInfo => applicableRuleInfo.Rule.ToRuleCheckResult(
                request.Code, MatchedCodeType.OriginalCode, applicableRuleInfo.ApplicableInfo.MatchedCode)).ToList();
            // A specification already chosen on the request removes the per-rule specification
            // choice. Non-persistent specification comments and both NKMI comments are cleared.
            // Generic comments survive only for the drugs specification, e.g. "... Препараты
            // лекарственные" keeps them and any other text empties them.
            if (!string.IsNullOrEmpty(request.SpecificationComment))
            {
                ruleResults.ForEach(fe =>
                {
                    if (!fe.PersistentSpecificationComment)
                    {
                        fe.SpecificationComment = string.Empty;
                    }
                    fe.NkmiSpecificationComment = string.Empty;
                    fe.NkmiSpecificationExclusionComment = string.Empty;
                    if (!request.SpecificationComment.EndsWith(DRUGS_SPECIFICATION))
                    {
                        fe.GenericComments = new List<string>();
                    }
                });
            }

            // Marks every specification as selected when no rule result offers a specification
            // comment to pick, or when the request already names one. It is never set back to
            // false here, so a true value from the caller stands.
            if (!this.HasAnyRuleSpecificationComment(ruleResults) || !string.IsNullOrEmpty(request.SpecificationComment))
            {
                request.AllSpecificationSelected = true;
            }

            // Lazy projection over the materialised list; it yields only the rules that applied to
            // the code.
            var rules = applicableRules.Select(x => x.Rule);

            // Runs after AllSpecificationSelected may have been set above, so the origin-country
            // checker sees the updated flag.
            var originCountryCommentsResult = this._originCountryCommentsChecker.CheckOkpd(request, rules);

            return new NationalDecreeRestrictionsCheckResult
            {
                UnderDecree = true,
                DecreeInfo = this,
                RuleResults = ruleResults,
                OriginCountryComments = originCountryCommentsResult,
                Recommendations = this._recommendationsChecker.CheckOkpd()
            };
        }

        /// <summary>
        /// Matches the active rules against the ESKLP code. Whether the result is under the decree
        /// depends only on IsZnvlp, so a request with IsZnvlp set returns UnderDecree true even
        /// when no rule matched, with empty RuleResults.
        /// </summary>
        public NationalDecreeRestrictionsCheckResult CheckEsklp(NationalDecreeRestrictionsEsklpCheckRequest request)
        {
            var applicableRules = ActiveRules.Select(rule => new
            {
                Rule = rule,
                ApplicableInfo = ((bool IsApplicable, string MatchedCode))rule.IsApplicableWitchMatchCodeTo(request.Code)
            })
                .Where(applicableRuleInfo => applicableRuleInfo.ApplicableInfo.IsApplicable)
                .ToList();

            if (!request.IsZnvlp)
            {
                return new NationalDecreeRestrictionsCheckResult
                {
                    UnderDecree = false,
                    DecreeInfo = this
                };
            }

            // Every result is flagged OriginalCode. Exception, generic, specification and NKMI
            // specification comments are all emptied, and the NKMI exclusion comment is left as
            // built.
            var ruleResults = applicableRules.Select(applicableRuleInfo => applicableRuleInfo.Rule.ToRuleCheckResult(
                request.Code, MatchedCodeType.OriginalCode, applicableRuleInfo.ApplicableInfo.MatchedCode)).ToList();
            ruleResults.ForEach(fe =>
            {
                fe.ExceptionsComments = new List<string>();
                fe.GenericComments = new List<string>();
                fe.SpecificationComment = string.Empty;
                fe.NkmiSpecificationComment = string.Empty;
            });

            return new NationalDecreeRestrictionsCheckResult
            {
                UnderDecree = true,
                DecreeInfo = this,
                RuleResults = ruleResults,
                OriginCountryComments = this._originCountryCommentsChecker.CheckEsklp(
                    applicableRules.Select(a=>a.Rule).FirstOrDefault()),
                Recommendations = this._recommendationsChecker.CheckEsklp()
            };

        }

        /// <summary>
        /// Matches a KTRU request by its original code, classifier codes and NKMI codes. It then
        /// attaches comments and recommendations when the request is under the decree, and finally
        /// may add a supplemental rule result for one fixed KTRU code.
        /// </summary>
        public NationalDecreeRestrictionsCheckResult CheckKtru(NationalDecreeRestrictionsKtruCheckRequest request)
        {
            if (request.IgnoreCheck)
            {
                return new NationalDecreeRestrictionsCheckResult
                {
                    UnderDecree = false, 
                    DecreeInfo = this
                };
            }

            // An explicitly chosen OKPD2 code replaces the original code and drops all classifier
            // codes, so both the matching below and the origin-country rule lookup use only that
            // code.
            if (!string.IsNullOrEmpty(request.SpecifiedOkpd2Code))
            {
                request.OriginalCode = request.SpecifiedOkpd2Code;
                request.ClassifierCodes = new List<string>();
            }

            // Nkmis must not be null; an empty list takes the path that ignores NKMI.
            var checkResult = request.Nkmis.Any() ?
                this.CheckKtruWithNkmi(request) :
                this.CheckKtruWithoutNkmi(request);

            // Sets the flag when there are no classifier codes to choose among and no result
            // offers a specification comment; like CheckOkpd it never clears the flag.
            if (!request.ClassifierCodes.Any() && !this.HasAnyRuleSpecificationComment(checkResult.RuleResults))
            {
                request.AllSpecificationSelected = true;
            }

            // Rules for origin-country comments are matched against OriginalCode only, ignoring
            // classifier and NKMI codes; this is computed even when the request ends up not under
            // the decree.
            var rules = ActiveRules.Select(rule => new
            {
                Rule = rule,
                ApplicableInfo = ((bool IsApplicable, string MatchedCode))rule.IsApplicableWitchMatchCodeTo(request.OriginalCode)
            })
                .Where(applicableRuleInfo => applicableRuleInfo.ApplicableInfo.IsApplicable)
                .ToList()
                .Select(x => x.Rule);
            
            var originCountryCommentsResult = this._originCountryCommentsChecker.CheckKtru(request, rules);
            // Comments and recommendations are attached only to results under the decree;
            // otherwise the computed origin-country comments are discarded.
            if (checkResult.UnderDecree)
            {
                checkResult.OriginCountryComments = originCountryCommentsResult;
                checkResult.Recommendations = this._recommendationsChecker.CheckKtru();
            }

            // Runs whether or not the request is under the decree, so a not-under-decree result
            // can still carry a supplemental rule result.
            this.AddSupplementalSelection(request, checkResult);
            
            return checkResult;
        }

        /// <summary>
        /// Adds a single extra result for rule "361" when the request carries one fixed KTRU code
        /// and no explicitly chosen OKPD2 code. The result's NKMI specification comment is fixed
        /// text and its selection note comes from the rule's ordinal number.
        /// </summary>
        private void AddSupplementalSelection(
            NationalDecreeRestrictionsKtruCheckRequest request,
            NationalDecreeRestrictionsCheckResult checkResult)
        {
            if (request.KtruCode != "32.50.50.190-00001120"
                || !string.IsNullOrEmpty(request.SpecifiedOkpd2Code))
            {
                return;
            }

            // SingleOrDefault returns null when rule "361" is not active at the current clock
            // time, and throws if two active rules share that ordinal number.
            var ordinalNumber = this.ActiveRules.SingleOrDefault(rule => rule.OrdinalNumber == "361");
            if (ordinalNumber == null)
            {
                return;
            }

            // The original code is passed both as the code and as the matched-for code, with no
            // match flags, since this result is added by KTRU code rather than by rule matching.
            var ruleResult = ordinalNumber.ToRuleCheckResult(
                request.OriginalCode,
                MatchedCodeType.None,
                request.OriginalCode);
            ruleResult.NkmiSpecificationComment = "Консоли подвода медицинских газов и электропитания, соответствующие кодам 259390, 259380, 157680, 335650 вида медицинского изделия в соответствии с НКМИ";
            ruleResult.RestrictionSelectionNote = NationalDecreeRestrictionsSelectionNote.ForOrdinalNumber(ordinalNumber.OrdinalNumber);
            // Replaces any supplemental results already set on the check result.
            checkResult.SupplementalRuleResults = new[] {ruleResult};
        }

        /// <summary>
        /// CheckKtru only calls this with a non-empty NKMI list, so the branch is between exactly
        /// one NKMI code and several.
        /// </summary>
        private NationalDecreeRestrictionsCheckResult CheckKtruWithNkmi(NationalDecreeRestrictionsKtruCheckRequest request)
        {
            return request.Nkmis.Count == 1 ?
                this.CheckKtruWithSingleNkmi(request) :
                this.CheckKtruWithMultipleNkmi(request);
        }

        /// <summary>
        /// Builds results for every active rule against the original code, each classifier code and
        /// the one NKMI code, then filters and clears them. It also sets IsSingleNkmiMatch when the
        /// NKMI and the original code matched together without classifier codes.
        /// </summary>
        private NationalDecreeRestrictionsCheckResult CheckKtruWithSingleNkmi(NationalDecreeRestrictionsKtruCheckRequest request)
        {
            var ruleResults = new List<NationalDecreeRestrictionsCheckRuleResult>();
            var singleNkmi = request.Nkmis.First();
            foreach (var rule in this.ActiveRules)
            {
                // A rule excluding this NKMI ends the whole check as not under the decree,
                // discarding results already gathered from earlier rules and skipping later ones.
                if (IsExcludedBySingleNkmi(rule, singleNkmi))
                {
                    return this.CreateNotUnderDecreeResult();
                }

                AddSingleNkmiRuleResults(ruleResults, rule, request, singleNkmi);
            }

            // Drops NKMI-only results and those the NKMI specification comments disallow; an empty
            // remainder means not under the decree.
            ruleResults = FilterRuleResultsByNkmiSpecification(ruleResults);
            if (!ruleResults.Any())
            {
                return this.CreateNotUnderDecreeResult();
            }

            if (!string.IsNullOrEmpty(request.SpecificationComment))
            {
                ClearSpecificationSelection(ruleResults, request.SpecificationComment);
            }

            // A result matched only through NKMI or by no code flag cannot put the item under the
            // decree; at least one result must have matched by original or classifier code.
            if (ruleResults.All(a => !a.MatchedCodeType.HasFlag(MatchedCodeType.OriginalCode) &&
                                     !a.MatchedCodeType.HasFlag(MatchedCodeType.ClassifierCode)))
            {
                return this.CreateNotUnderDecreeResult();
            }

            // Applies only when there are no classifier codes and some result matched both the
            // NKMI and the original code. All NKMI comments and non-persistent specification
            // comments are then cleared, and the match is reported as a single-NKMI match.
            if (!request.ClassifierCodes.Any() && ruleResults.Any(
                a => a.MatchedCodeType.HasFlag(MatchedCodeType.Nkmi) &&
                     a.MatchedCodeType.HasFlag(MatchedCodeType.OriginalCode)))
            {
                ClearNkmiSpecificationSelection(ruleResults);
                return new NationalDecreeRestrictionsCheckResult
                {
                    UnderDecree = true,
                    DecreeInfo = this,
                    IsSingleNkmiMatch = true,
                    RuleResults = ruleResults
                };
                
            }

            return new NationalDecreeRestrictionsCheckResult
            {
                UnderDecree = true,
                DecreeInfo = this,
                RuleResults = ruleResults
            };
        }

        /// <summary>
        /// Uses ordinal string equality against each exclusion, so a code differing only in case or
        /// whitespace does not exclude.
        /// </summary>
        private static bool IsExcludedBySingleNkmi(NationalDecreeRestrictionsCheckRule rule, string singleNkmi)
        {
            return rule.HasNkmiSpecificationExclusion && rule.NkmiSpecificationExclusions.Any(nkmiExclusion => string.Equals(nkmiExclusion, singleNkmi));
        }

        private static void AddSingleNkmiRuleResults(
            ICollection<NationalDecreeRestrictionsCheckRuleResult> ruleResults,
            NationalDecreeRestrictionsCheckRule rule,
            NationalDecreeRestrictionsKtruCheckRequest request,
            string singleNkmi)
        {
            // The cast names the parts of the answer: overall applicability, the OKPD match with
            // its matched code and text, and the NKMI match.
            var applicableOriginalCodeInfo = ((bool IsApplicable, (bool IsApplicable, string MatchedCode, string MatchedCodeText) OkpdInfo, (bool IsApplicable, string MatchedCode) NkmiInfo))rule.IsApplicableTo(request.OriginalCode, singleNkmi);
            // The match text from the original-code check is reused as the matched-for code of
            // this rule's classifier-code results too.
            var matchedForCode = applicableOriginalCodeInfo.OkpdInfo.MatchedCodeText;

            AddSingleNkmiRuleResult(ruleResults, rule, applicableOriginalCodeInfo, MatchedCodeType.OriginalCode, matchedForCode);

            // One rule can add several results: one for the original code and one per classifier
            // code it applies to.
            foreach (var classifierCode in request.ClassifierCodes)
            {
                AddSingleNkmiRuleResult(
                    ruleResults,
                    rule,
                    rule.IsApplicableTo(classifierCode, singleNkmi),
                    MatchedCodeType.ClassifierCode,
                    matchedForCode);
            }
        }

        private static void AddSingleNkmiRuleResult(
            ICollection<NationalDecreeRestrictionsCheckRuleResult> ruleResults,
            NationalDecreeRestrictionsCheckRule rule,
            (bool IsApplicable, (bool IsApplicable, string MatchedCode, string MatchedCodeText) OkpdInfo, (bool IsApplicable, string MatchedCode) NkmiInfo) applicableInfo,
            MatchedCodeType codeMatchedType,
            string matchedForCode)
        {
            // Inapplicable combinations add nothing, so the number of results depends on how many
            // codes matched.
            if (!applicableInfo.IsApplicable)
            {
                return;
            }

            var matchedCodeType = GetSingleNkmiMatchedCodeType(applicableInfo, codeMatchedType);
            ruleResults.Add(rule.ToRuleCheckResult(
                applicableInfo.OkpdInfo.MatchedCode,
                GetMatchedNkmi(applicableInfo),
                matchedCodeType,
                matchedForCode));
        }

        /// <summary>
        /// Combines flags from the two partial matches. For example, a classifier code and the NKMI
        /// both matching give ClassifierCode | Nkmi, only the NKMI gives Nkmi, and neither gives
        /// None.
        /// </summary>
        private static MatchedCodeType GetSingleNkmiMatchedCodeType(
            (bool IsApplicable, (bool IsApplicable, string MatchedCode, string MatchedCodeText) OkpdInfo, (bool IsApplicable, string MatchedCode) NkmiInfo) applicableInfo,
            MatchedCodeType codeMatchedType)
        {
            var matchedCodeType = MatchedCodeType.None;
            if (applicableInfo.OkpdInfo.IsApplicable)
            {
                matchedCodeType |= codeMatchedType;
            }

            if (applicableInfo.NkmiInfo.IsApplicable)
            {
                matchedCodeType |= MatchedCodeType.Nkmi;
            }

            return matchedCodeType;
        }

        /// <summary>
        /// Returns a one-element list with the matched NKMI when the NKMI part applied, otherwise
        /// an empty list, never null.
        /// </summary>
        private static List<string> GetMatchedNkmi(
            (bool IsApplicable, (bool IsApplicable, string MatchedCode, string MatchedCodeText) OkpdInfo, (bool IsApplicable, string MatchedCode) NkmiInfo) applicableInfo)
        {
            return applicableInfo.NkmiInfo.IsApplicable ?
                new List<string>{applicableInfo.NkmiInfo.MatchedCode} :
                new List<string>();
        }

        /// <summary>
        /// Same clearing as CheckOkpd uses when a specification is chosen: persistent specification
        /// comments stay, NKMI comments go, and generic comments survive only for the drugs
        /// specification.
        /// </summary>
        private static void ClearSpecificationSelection(IEnumerable<NationalDecreeRestrictionsCheckRuleResult> ruleResults, string specificationComment)
        {
            foreach (var ruleResult in ruleResults)
            {
                ClearSpecificationComment(ruleResult);
                ruleResult.NkmiSpecificationComment = string.Empty;
                ruleResult.NkmiSpecificationExclusionComment = string.Empty;
                if (!specificationComment.EndsWith(DRUGS_SPECIFICATION))
                {
                    ruleResult.GenericComments = new List<string>();
                }
            }
        }

        /// <summary>
        /// Unlike ClearSpecificationSelection, generic comments are left untouched here.
        /// </summary>
        private static void ClearNkmiSpecificationSelection(IEnumerable<NationalDecreeRestrictionsCheckRuleResult> ruleResults)
        {
            foreach (var ruleResult in ruleResults)
            {
                ruleResult.NkmiSpecificationComment = string.Empty;
                ruleResult.NkmiSpecificationExclusionComment = string.Empty;
                ClearSpecificationComment(ruleResult);
            }
        }

        /// <summary>
        /// Comments marked persistent survive every clearing path that goes through this method.
        /// </summary>
        private static void ClearSpecificationComment(NationalDecreeRestrictionsCheckRuleResult ruleResult)
        {
            if (!ruleResult.PersistentSpecificationComment)
            {
                ruleResult.SpecificationComment = string.Empty;
            }
        }

        private NationalDecreeRestrictionsCheckResult CreateNotUnderDecreeResult()
        {
            return new NationalDecreeRestrictionsCheckResult
            {
                UnderDecree = false,
                DecreeInfo = this
            };
        }

        /// <summary>
        /// Like the single-NKMI path but passes the whole NKMI list to each rule, and has no
        /// exclusion check that aborts the whole result. It never sets IsSingleNkmiMatch.
        /// </summary>
        private NationalDecreeRestrictionsCheckResult CheckKtruWithMultipleNkmi(NationalDecreeRestrictionsKtruCheckRequest request)
        {
            var ruleResults = new List<NationalDecreeRestrictionsCheckRuleResult>();
            foreach (var rule in this.ActiveRules)
            {
                // Here NkmiInfo is a list with one applicability entry per NKMI code.
                var applicableOriginalCodeInfo = ((bool IsApplicable, (bool IsApplicable, string MatchedCode, string MatchedCodeText) OkpdInfo, List<(bool IsApplicable, string MatchedCode)> NkmiInfo))rule.IsApplicableTo(request.OriginalCode, request.Nkmis);
                var matchedForCode = applicableOriginalCodeInfo.OkpdInfo.MatchedCodeText;
                AddMultipleNkmiRuleResult(ruleResults, rule, applicableOriginalCodeInfo, MatchedCodeType.OriginalCode, matchedForCode);

                foreach (var classifierCode in request.ClassifierCodes)
                {
                    AddMultipleNkmiRuleResult(
                        ruleResults,
                        rule,
                        rule.IsApplicableTo(classifierCode, request.Nkmis),
                        MatchedCodeType.ClassifierCode,
                        matchedForCode);
                }
            }

            ruleResults = FilterRuleResultsByNkmiSpecification(ruleResults);
            if (!ruleResults.Any())
            {
                return new NationalDecreeRestrictionsCheckResult
                {
                    UnderDecree = false,
                    DecreeInfo = this
                };
            }

            // Same clearing as ClearSpecificationSelection, written inline.
            if (!string.IsNullOrEmpty(request.SpecificationComment))
            {
                ruleResults.ForEach(fe =>
                {
                    if (!fe.PersistentSpecificationComment)
                    {
                        fe.SpecificationComment = string.Empty;
                    }

                    fe.NkmiSpecificationComment = string.Empty;
                    fe.NkmiSpecificationExclusionComment = string.Empty;
                    if (!request.SpecificationComment.EndsWith(DRUGS_SPECIFICATION))
                    {
                        fe.GenericComments = new List<string>();
                    }
                });
            }

            // As in the single-NKMI path, results matched only through NKMI or by no code flag do
            // not put the item under the decree.
            if (ruleResults.All(a => !a.MatchedCodeType.HasFlag(MatchedCodeType.OriginalCode) &&
                                     !a.MatchedCodeType.HasFlag(MatchedCodeType.ClassifierCode)))
            {
                return new NationalDecreeRestrictionsCheckResult
                {
                    UnderDecree = false, 
                    DecreeInfo = this
                };
            }

            return new NationalDecreeRestrictionsCheckResult
            {
                UnderDecree = true,
                DecreeInfo = this,
                RuleResults = ruleResults
            };
        }

        /// <summary>
        /// Records every NKMI code the rule matched; the Nkmi flag is added when at least one
        /// matched, on top of the code flag when the OKPD part applied.
        /// </summary>
        private static void AddMultipleNkmiRuleResult(
            ICollection<NationalDecreeRestrictionsCheckRuleResult> ruleResults,
            NationalDecreeRestrictionsCheckRule rule,
            (
                bool IsApplicable,
                (bool IsApplicable, string MatchedCode, string MatchedCodeText) OkpdInfo,
                List<(bool IsApplicable, string MatchedCode)> NkmiInfo) applicableInfo,
            MatchedCodeType codeMatchedType,
            string matchedForCode)
        {
            if (!applicableInfo.IsApplicable)
            {
                return;
            }

            var matchedCodeType = applicableInfo.OkpdInfo.IsApplicable ? codeMatchedType : MatchedCodeType.None;
            var matchedNkmi = applicableInfo.NkmiInfo
                .Where(nkmi => nkmi.IsApplicable)
                .Select(nkmi => nkmi.MatchedCode)
                .ToList();
            if (matchedNkmi.Any())
            {
                matchedCodeType |= MatchedCodeType.Nkmi;
            }

            ruleResults.Add(rule.ToRuleCheckResult(
                applicableInfo.OkpdInfo.MatchedCode,
                matchedNkmi,
                matchedCodeType,
                matchedForCode));
        }

        /// <summary>
        /// The first filter uses exact equality, so only results whose sole flag is Nkmi are
        /// dropped; for example Nkmi | OriginalCode passes on to the specification check.
        /// </summary>
        private static List<NationalDecreeRestrictionsCheckRuleResult> FilterRuleResultsByNkmiSpecification(
            IEnumerable<NationalDecreeRestrictionsCheckRuleResult> ruleResults)
        {
            return ruleResults
                .Where(r => r.MatchedCodeType != MatchedCodeType.Nkmi)
                .Where(IsRuleResultAllowedByNkmiSpecification)
                .ToList();
        }

        /// <summary>
        /// Keeps a result in these cases: it has an NKMI specification comment and matched by NKMI;
        /// it has an exclusion comment and did not match by NKMI; or it has neither comment. A
        /// result carrying both comments is therefore always kept.
        /// </summary>
        private static bool IsRuleResultAllowedByNkmiSpecification(NationalDecreeRestrictionsCheckRuleResult ruleResult)
        {
            var matchedByNkmi = ruleResult.MatchedCodeType.HasFlag(MatchedCodeType.Nkmi);
            var hasNkmiSpecificationComment = !string.IsNullOrEmpty(ruleResult.NkmiSpecificationComment);
            var hasNkmiSpecificationExclusionComment = !string.IsNullOrEmpty(ruleResult.NkmiSpecificationExclusionComment);
            return (hasNkmiSpecificationComment && matchedByNkmi) ||
                   (hasNkmiSpecificationExclusionComment && !matchedByNkmi) ||
                   (!hasNkmiSpecificationComment && !hasNkmiSpecificationExclusionComment);
        }
    }
}
