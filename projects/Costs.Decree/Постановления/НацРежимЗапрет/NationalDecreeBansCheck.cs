/*
 * Decides whether a purchased item falls under the foreign-goods ban decree by matching its codes
 * against those rules that are active at the current clock time. CheckOkpd matches one code.
 * CheckKtru first normalises the request and then takes one of two paths: the NKMI path matches
 * the original and classifier codes together with one or several NKMI codes, and the code-only
 * path matches the original and classifier codes by themselves. Both public checks change the
 * request they receive, including AllSpecificationSelected and, for KTRU, OriginalCode and
 * ClassifierCodes. The two helper checkers read the request after that flag has been set. Their
 * output is attached only to results that are under the decree.
 */
using System.Collections.Generic;
using System.Linq;

using Costs.Decree.Interfaces;
using Costs.Decree.Постановления.Common;
using Costs.Decree.Постановления.Implementations.НацРежимЗапрет.Recommendations;
using Costs.Decree.Постановления.Implementations.НацРежимЗапрет.OriginCountryComments;
using Costs.Decree.Постановления.Interfaces;

namespace Costs.Decree.Постановления.НацРежимЗапрет
{
    public partial class NationalDecreeBansCheck : IDecreeCheckInfo
    {
        /// <summary>
        /// Supplies the moment that ActiveRules compares against each rule's activity period; the
        /// parameterless constructor passes a SystemDecreeClock.
        /// </summary>
        private readonly IDecreeClock _clock;
        /// <summary>
        /// Built once in the constructor and reused for every check; its output becomes the
        /// result's Recommendations, but only for results that are under the decree.
        /// </summary>
        private readonly NationalDecreeBansRecommendationsCheck _recommendationsChecker;
        /// <summary>
        /// Receives the request together with the rules that matched its main code, and produces
        /// the OriginCountryComments attached to results that are under the decree.
        /// </summary>
        private readonly NationalDecreeBansOriginCountryCommentsCheck _originCountryCommentsChecker;

        /// <summary>
        /// Mask of sub-point exceptions under point 5. A rule result is discarded by the NKMI paths
        /// only when it has an exception, that exception fits entirely inside this mask and its
        /// pointer is Section 5.
        /// </summary>
        private const NationalDecreeBansCheckRuleException FishRuleExceptions = NationalDecreeBansCheckRuleException.Подпункт_Г_Пункт_5
                                                                                 | NationalDecreeBansCheckRuleException.Подпункт_Д_Пункт_5
                                                                                 | NationalDecreeBansCheckRuleException.Подпункт_З_Пункт_5
                                                                                 | NationalDecreeBansCheckRuleException.Подпункт_И_Пункт_5
                                                                                 | NationalDecreeBansCheckRuleException.Подпункт_М_Пункт_5
                                                                                 | NationalDecreeBansCheckRuleException.Подпункт_Н_Пункт_5
                                                                                 | NationalDecreeBansCheckRuleException.Подпункт_О1_Пункт_5
                                                                                 | NationalDecreeBansCheckRuleException.Подпункт_П_Пункт_5
                                                                                 | NationalDecreeBansCheckRuleException.Подпункт_Т1_Пункт_5
                                                                                 | NationalDecreeBansCheckRuleException.Подпункт_У1_Пункт_5;
        /// <summary>
        /// Both names reach callers through DecreeInfo, because every result returned by this class
        /// carries this instance.
        /// </summary>
        public string ShortName => "1875 (Запрет)";
        public string Name => "Запрет закупок иностранных товаров, работ (услуг)";

        /// <summary>
        /// Delegates to the clock constructor, so rule activity is judged against the system clock.
        /// </summary>
        public NationalDecreeBansCheck() :
            this(new SystemDecreeClock())
        { }

        /// <summary>
        /// Holds every rule regardless of date and starts empty; if InitRules and ExtendRules add
        /// nothing, every check path returns UnderDecree = false.
        /// </summary>
        IReadOnlyCollection<NationalDecreeBansCheckRule> _rules = new List<NationalDecreeBansCheckRule>();

        /// <summary>
        /// Stores the clock before InitRules and ExtendRules run, so both can read it; the rule set
        /// is complete before the two helper checkers are created.
        /// </summary>
        public NationalDecreeBansCheck(IDecreeClock clock)
        {
            _clock = clock;
            InitRules();
            ExtendRules();
            _recommendationsChecker = new NationalDecreeBansRecommendationsCheck();
            _originCountryCommentsChecker = new NationalDecreeBansOriginCountryCommentsCheck();
        }

        /// <summary>
        /// Lazy query: each enumeration filters _rules again and reads _clock.UtcNow once per rule,
        /// so every loop over ActiveRules repeats that work.
        /// </summary>
        IEnumerable<NationalDecreeBansCheckRule> ActiveRules => _rules.Where(rule => rule.IsActive(_clock.UtcNow));

        /// <summary>
        /// Matches only request.Code; every produced rule result is tagged
        /// MatchedCodeType.OriginalCode and carries the prefix returned by the match.
        /// </summary>
        public NationalDecreeBansCheckResult CheckOkpd(NationalDecreeBansOkpdCheckRequest request)
        {
            // A request marked IgnoreCheck gets a plain "not under decree" result, with no rule
            // results, comments or recommendations, and the request is left unchanged.
            if (request.IgnoreCheck)
            {
                return new NationalDecreeBansCheckResult { UnderDecree = false, DecreeInfo = this };
            }

            // The rule's match result is cast to an (isApplicable, prefix) pair; the list is
            // materialised so that ActiveRules and the matching run only once here.
            var applicableRuleInfos = ActiveRules.Select(rule => new { Rule = rule, ApplicableInfo = ((bool isApplicable, string prefix))rule.IsApplicableWitchMatchCodeTo(request.Code) })
                                                 .Where(applicableRuleInfo => applicableRuleInfo.ApplicableInfo.isApplicable)
                                                 .ToList();

            // No active rule matched the code, so neither helper checker is called.
            if (!applicableRuleInfos.Any())
            {
                return new NationalDecreeBansCheckResult { UnderDecree = false, DecreeInfo = this };
            }

            var ruleResults = applicableRuleInfos.Select(applicableRuleInfo => applicableRuleInfo.Rule.ToRuleCheckResult(request.Code, MatchedCodeType.OriginalCode, applicableRuleInfo.ApplicableInfo.prefix))
                                                 .ToList();
            // A specification comment supplied by the caller replaces the rule-level ones: both
            // the general and the NKMI comment are blanked on every result.
            if (!string.IsNullOrEmpty(request.SpecificationComment))
            {
                ruleResults.ForEach(fe =>
                {
                    fe.SpecificationComment = string.Empty;
                    fe.NkmiSpecificationComment = string.Empty;
                });
            }

            // The flag is only ever set to true here, never reset. Example: when the request has
            // no comment and one result carries a specification comment, AllSpecificationSelected
            // keeps whatever value the caller gave it.
            if (!HasAnyRuleSpecificationComment(ruleResults) || !string.IsNullOrEmpty(request.SpecificationComment))
            {
                request.AllSpecificationSelected = true;
            }

            // These are only the rules that matched request.Code, re-projected lazily from the
            // materialised list, so no rule is matched a second time.
            var activeRules = applicableRuleInfos.Select(x => x.Rule);

            // Called after AllSpecificationSelected may have been set, so the origin-country and
            // recommendation checkers see the updated request.
            var originCountryCommentsResult = _originCountryCommentsChecker.CheckOkpd(request, activeRules);

            return new NationalDecreeBansCheckResult
            {
                UnderDecree = true,
                DecreeInfo = this,
                RuleResults = ruleResults,
                OriginCountryComments = originCountryCommentsResult,
                Recommendations = _recommendationsChecker.CheckOkpd(request),
            };
        }

        /// <summary>
        /// Same contract as CheckOkpd, except that OriginCountryComments and Recommendations are
        /// filled in only when the chosen path reports UnderDecree.
        /// </summary>
        public NationalDecreeBansCheckResult CheckKtru(NationalDecreeBansKtruCheckRequest request)
        {
            if (request.IgnoreCheck)
            {
                return new NationalDecreeBansCheckResult { UnderDecree = false, DecreeInfo = this };
            }

            // An explicitly specified OKPD2 code replaces the original code and discards all
            // classifier codes, so later matching and the flag test below consider that single
            // code only.
            if (!string.IsNullOrEmpty(request.SpecifiedOkpd2Code))
            {
                request.OriginalCode = request.SpecifiedOkpd2Code;
                request.ClassifierCodes = new List<string>();
            }

            // Any non-empty Nkmis list selects the direct path and an empty one selects the
            // code-only path; a null Nkmis throws here, because Any is called on it.
            var result = request.Nkmis.Any()
                             ? CheckKtruWithNkmi(request)
                             : CheckKtruWithoutNkmi(request);

            // Unlike CheckOkpd, a caller-supplied specification comment does not force the flag.
            // The flag is set only when there are no classifier codes and no result carries a
            // specification comment.
            if (!request.ClassifierCodes.Any() && !HasAnyRuleSpecificationComment(result.RuleResults))
            {
                request.AllSpecificationSelected = true;
            }

            // Recomputed from OriginalCode alone, whatever the chosen path matched;
            // classifier-code and NKMI matches do not feed this list. The origin-country check
            // runs even when the result is later discarded.
            var activeRules = ActiveRules.Select(rule => new { Rule = rule, ApplicableInfo = ((bool isApplicable, string prefix))rule.IsApplicableWitchMatchCodeTo(request.OriginalCode) })
                                         .Where(applicableRuleInfo => applicableRuleInfo.ApplicableInfo.isApplicable)
                                         .ToList()
                                         .Select(x => x.Rule);
            var originCountryCommentsResult = _originCountryCommentsChecker.CheckKtru(request, activeRules);

            // A result that is not under the decree keeps empty comments, and the recommendations
            // checker is not called for it.
            if (result.UnderDecree)
            {
                result.OriginCountryComments = originCountryCommentsResult;
                result.Recommendations = _recommendationsChecker.CheckKtru(request);
            }
            return result;
        }

        #region ПРЯМОЕ
        /// <summary>
        /// Reached only with at least one NKMI; exactly one goes to the single path, two or more go
        /// to the multiple path.
        /// </summary>
        private NationalDecreeBansCheckResult CheckKtruWithNkmi(NationalDecreeBansKtruCheckRequest request)
        {
            if (request.Nkmis.Count != 1)
            {
                return CheckKtruWithMultipleNkmi(request);
            }

            return CheckKtruWithSingleNkmi(request);
        }

        /// <summary>
        /// For each active rule, tests the original code and then every classifier code, each
        /// paired with the only NKMI. A match adds a result whose MatchedCodeType records which
        /// parts matched.
        /// </summary>
        private NationalDecreeBansCheckResult CheckKtruWithSingleNkmi(NationalDecreeBansKtruCheckRequest request)
        {
            var rulesResult = new List<NationalDecreeBansCheckRuleResult>();
            foreach (var rule in ActiveRules)
            {
                // The rule returns its own overall verdict plus the separate outcomes for the code
                // and for the NKMI; the overall verdict alone decides inclusion, and the two parts
                // only shape the flags and matched codes.
                var isApplicableInfo = ((bool isApplicable, (bool isApplicable, string matchedCode, string prefix) PrimaryCodeCheckInfo, (bool isApplicable, string matchedCode) NkmiCheckInfo))((IDecreeCheckKtruRule)rule).IsApplicableTo(request.OriginalCode, request.Nkmis.First());

                var primaryCodeCheckInfo = isApplicableInfo.PrimaryCodeCheckInfo;
                var nkmiCheckInfo = isApplicableInfo.NkmiCheckInfo;
                // Flags accumulate: a rule matching both the original code and the NKMI yields
                // OriginalCode | Nkmi, while an overall match with neither part yields None.
                MatchedCodeType applyType = MatchedCodeType.None;
                if (primaryCodeCheckInfo.isApplicable)
                {
                    applyType |= MatchedCodeType.OriginalCode;
                }
                if (nkmiCheckInfo.isApplicable)
                {
                    applyType |= MatchedCodeType.Nkmi;
                }

                if (isApplicableInfo.isApplicable)
                {
                    // The NKMI list is empty when only the code part matched, so MatchedByNkmi
                    // never holds an unmatched NKMI for the original code.
                    rulesResult.Add(rule.ToRuleCheckResult(primaryCodeCheckInfo.matchedCode, nkmiCheckInfo.isApplicable ? new List<string> { nkmiCheckInfo.matchedCode } : new List<string>(), applyType, primaryCodeCheckInfo.prefix));
                }

                // Each classifier code is tested with the same NKMI; matches are tagged
                // ClassifierCode instead of OriginalCode, and one rule can add several results.
                foreach (var isApplicableToClassifierCodeInfo in request.ClassifierCodes.Select(classifierCode => ((bool isApplicable, (bool isApplicable, string matchedCode, string prefix) PrimaryCodeCheckInfo, (bool isApplicable, string matchedCode) NkmiCheckInfo))((IDecreeCheckKtruRule)rule).IsApplicableTo(classifierCode, request.Nkmis.First())))
                {
                    var primaryCodeClassifCheckInfo = isApplicableToClassifierCodeInfo.PrimaryCodeCheckInfo;
                    var nkmiClassifCheckInfo = isApplicableToClassifierCodeInfo.NkmiCheckInfo;
                    MatchedCodeType applyTypeByClassifCode = MatchedCodeType.None;
                    if (primaryCodeClassifCheckInfo.isApplicable)
                    {
                        applyTypeByClassifCode |= MatchedCodeType.ClassifierCode;
                    }
                    if (nkmiClassifCheckInfo.isApplicable)
                    {
                        applyTypeByClassifCode |= MatchedCodeType.Nkmi;
                    }
                    if (isApplicableToClassifierCodeInfo.isApplicable)
                    {
                        rulesResult.Add(rule.ToRuleCheckResult(primaryCodeClassifCheckInfo.matchedCode, new List<string> { nkmiClassifCheckInfo.matchedCode }, applyTypeByClassifCode, primaryCodeCheckInfo.prefix));
                    }
                }
            }

            // Drops Section 5 results whose exception is one of the FishRuleExceptions flags.
            // HasFlag checks that every bit of x.Rule.Exception is in the mask; an exception of
            // None (zero) is excluded explicitly, so such Section 5 rules are kept.
            rulesResult = rulesResult.Where(x => !(x.Rule.Exception != 0 && FishRuleExceptions.HasFlag(x.Rule.Exception) && (x.Rule.Pointer.Section == Section.Section_5)))
                                     .ToList();

            // Every matching result was removed by the Section 5 filter or none matched at all, so
            // the item is not under the decree.
            if (!rulesResult.Any())
            {
                return new NationalDecreeBansCheckResult
                {
                    UnderDecree = false,
                    DecreeInfo = this,
                };
            }

            // Same blanking as in CheckOkpd, applied after filtering so that only the surviving
            // results are touched.
            if (!string.IsNullOrEmpty(request.SpecificationComment))
            {
                rulesResult.ForEach(rr =>
                {
                    rr.SpecificationComment = string.Empty;
                    rr.NkmiSpecificationComment = string.Empty;
                });
            }

            // The list is known to be non-empty here, which matters because All over an empty list
            // is true. The item escapes the decree only when every result's exception passes the
            // test for the minimal consumer package flag.
            if (rulesResult.All(r => IsIgnoreRuleOnPurposeByProductCharacteristics(r.Rule.Exception, rr => rr.HasFlag(NationalDecreeBansCheckRuleException.МинимальнаяПотребительскаяУпаковка))))
            {
                return new NationalDecreeBansCheckResult
                {
                    UnderDecree = false,
                    DecreeInfo = this,
                };
            }

            // The material-unit exception is considered only when no classifier codes were
            // supplied, and only on this single-NKMI path.
            if (!request.ClassifierCodes.Any())
            {
                // Any one result passing the material-unit test is enough, and then every result,
                // not only that one, is marked IsIgnoreCheck with the same explanation.
                if (rulesResult.Any(r => IsIgnoreRuleOnPurposeByProductCharacteristics(r.Rule.Exception, rr => rr.HasFlag(NationalDecreeBansCheckRuleException.ЕдиницаМатериалаСПолнойНоменклатурнойПозицией))))
                {
                    rulesResult.ForEach(rr =>
                    {
                        rr.IsIgnoreCheck = true;
                        // The message quotes each result's matched code followed by its NKMI
                        // codes; for example, code "X" with NKMIs "A" and "B" produces "(X A, B)".
                        rr.Reason = $"У товаров ({rr.MatchedByCode} {string.Join(", ", rr.MatchedByNkmi)}) по единице материала не указаны наименование, полная " +
                                    $"номенклатурная позиция и обозначение ОКПД 2 (КТРУ), а в случае отсутствия позиции товара в ОКПД 2 - страна " +
                                    $"происхождения, что исключает применение к таким товарам ограничений, установленных Постановлением Правительства № 1875.";
                    });

                    // UnderDecree stays true, so CheckKtru still attaches comments and
                    // recommendations; IsSingleNkmiMatch marks this outcome for the caller.
                    return new NationalDecreeBansCheckResult
                    {
                        UnderDecree = true,
                        DecreeInfo = this,
                        IsSingleNkmiMatch = true,
                        RuleResults = rulesResult,
                    };
                }
            }

            return new NationalDecreeBansCheckResult
            {
                UnderDecree = true,
                DecreeInfo = this,
                RuleResults = rulesResult,
            };
        }

        /// <summary>
        /// Same flow as the single-NKMI path, but each rule is checked against the whole NKMI list
        /// and the Nkmi flag is set when at least one NKMI matched.
        /// </summary>
        private NationalDecreeBansCheckResult CheckKtruWithMultipleNkmi(NationalDecreeBansKtruCheckRequest request)
        {
            var rulesResult = new List<NationalDecreeBansCheckRuleResult>();
            foreach (var rule in ActiveRules)
            {
                var isApplicableInfo = ((bool isApplicable, (bool isApplicable, string matchedCode, string prefix) PrimaryCodeCheckInfo, List<(bool isApplicable, string matchedCode)> NkmiCheckInfos))((IDecreeCheckKtruRule)rule).IsApplicableTo(request.OriginalCode, request.Nkmis);

                var primaryCodeCheckInfo = isApplicableInfo.PrimaryCodeCheckInfo;
                var nkmiCheckInfos = isApplicableInfo.NkmiCheckInfos;
                MatchedCodeType applyType = MatchedCodeType.None;
                if (primaryCodeCheckInfo.isApplicable)
                {
                    applyType |= MatchedCodeType.OriginalCode;
                }

                if (nkmiCheckInfos.Any(x => x.isApplicable))
                {
                    applyType |= MatchedCodeType.Nkmi;
                }

                if (isApplicableInfo.isApplicable)
                {
                    // Only the NKMI codes that matched are collected, so one result can list
                    // several NKMI codes.
                    rulesResult.Add(rule.ToRuleCheckResult(primaryCodeCheckInfo.matchedCode, nkmiCheckInfos.Where(x => x.isApplicable).Select(x => x.matchedCode).ToList(), applyType, primaryCodeCheckInfo.prefix));
                }

                foreach (var isApplicableToClassifierCodeInfo in request.ClassifierCodes.Select(classifierCode => ((bool isApplicable, (bool isApplicable, string matchedCode, string prefix) PrimaryCodeCheckInfo, List<(bool isApplicable, string matchedCode)> NkmiCheckInfos))((IDecreeCheckKtruRule)rule).IsApplicableTo(classifierCode, request.Nkmis)))
                {
                    var primaryCodeClassifCheckInfo = isApplicableToClassifierCodeInfo.PrimaryCodeCheckInfo;
                    var nkmiClassifCheckInfos = isApplicableToClassifierCodeInfo.NkmiCheckInfos;
                    MatchedCodeType isApplicableTypeByClassifCode = MatchedCodeType.None;
                    if (primaryCodeClassifCheckInfo.isApplicable)
                    {
                        isApplicableTypeByClassifCode |= MatchedCodeType.ClassifierCode;
                    }

                    if (nkmiClassifCheckInfos.Any(x => x.isApplicable))
                    {
                        isApplicableTypeByClassifCode |= MatchedCodeType.Nkmi;
                    }

                    if (isApplicableToClassifierCodeInfo.isApplicable)
                    {
                        rulesResult.Add(rule.ToRuleCheckResult(primaryCodeClassifCheckInfo.matchedCode, nkmiClassifCheckInfos.Where(x => x.isApplicable).Select(x => x.matchedCode).ToList(), isApplicableTypeByClassifCode, primaryCodeCheckInfo.prefix));
                    }
                }
            }

            // Same Section 5 filter as the single path. Example: an exception of
            // Подпункт_Г_Пункт_5 under Section_5 is dropped, while one combining it with a flag
            // outside the mask is kept. The != 0 test is needed because HasFlag with zero is
            // always true.
            rulesResult = rulesResult.Where(x => !(x.Rule.Exception != 0 && FishRuleExceptions.HasFlag(x.Rule.Exception) && (x.Rule.Pointer.Section == Section.Section_5)))
                                     .ToList();

            // Every matching result was filtered out or none matched, so the item is not under the
            // decree.
            if (!rulesResult.Any())
            {
                return new NationalDecreeBansCheckResult
                {
                    UnderDecree = false,
                    DecreeInfo = this,
                };
            }

            if (!string.IsNullOrEmpty(request.SpecificationComment))
            {
                rulesResult.ForEach(rr =>
                {
                    rr.SpecificationComment = string.Empty;
                    rr.NkmiSpecificationComment = string.Empty;
                });
            }

            // Same all-results minimal-package test as the single path; there is no material-unit
            // step after it.
            if (rulesResult.All(r => IsIgnoreRuleOnPurposeByProductCharacteristics(r.Rule.Exception, rr => rr.HasFlag(NationalDecreeBansCheckRuleException.МинимальнаяПотребительскаяУпаковка))))
            {
                return new NationalDecreeBansCheckResult
                {
                    UnderDecree = false,
                    DecreeInfo = this,
                };
            }

            return new NationalDecreeBansCheckResult
            {
                UnderDecree = true,
                DecreeInfo = this,
                RuleResults = rulesResult,
            };
        }
        #endregion //ПРЯМОЕ

        #region СИНТЕТИЧЕСКОЕ
        /// <summary>
        /// Code-only matching: the original code and each classifier code are matched by prefix,
        /// with no Section 5 filtering and no packaging or material-unit exceptions.
        /// </summary>
        private NationalDecreeBansCheckResult CheckKtruWithoutNkmi(NationalDecreeBansKtruCheckRequest request)
        {
            var primaryCodeApplicableRules = (code: request.OriginalCode,
                                              rules: ActiveRules.Select(rule => new
                                              {
                                                  Rule = rule,
                                                  ApplicableInfo = ((bool isApplicable, string prefix))rule.IsApplicableWitchMatchCodeTo(request.OriginalCode)
                                              })
                                              .Where(applicableRuleInfo => applicableRuleInfo.ApplicableInfo.isApplicable)
                                              .ToList());
            // The inner rule sequences are left lazy, so every later enumeration of them, at the
            // any-match test and again when building results, re-reads ActiveRules and repeats the
            // matching.
            var classifierCodesApplicableRulesInfo = request.ClassifierCodes.Select(classifierCode => (code: classifierCode,
                                                                                                        rules: ActiveRules.Select(rule => new
                                                                                                        {
                                                                                                            Rule = rule,
                                                                                                            ApplicableInfo = ((bool isApplicable, string prefix))rule.IsApplicableWitchMatchCodeTo(classifierCode),
                                                                                                        })
                                                                                                        .Where(applicableRuleInfo => applicableRuleInfo.ApplicableInfo.isApplicable)))
                                                          .ToList();

            // Returns "not under decree" only when neither the original code nor any classifier
            // code matched a rule.
            if (!primaryCodeApplicableRules.rules.Any())
            {
                if (!classifierCodesApplicableRulesInfo.Any(a => a.rules.Any()))
                {
                    return new NationalDecreeBansCheckResult { UnderDecree = false, DecreeInfo = this };
                }
            }

            // Results for the original code come first and classifier-code results follow in
            // request order; Concat keeps that order in the returned list.
            var primaryRulesResult = primaryCodeApplicableRules.rules.Select(ruleInfo => ruleInfo.Rule.ToRuleCheckResult(primaryCodeApplicableRules.code, MatchedCodeType.OriginalCode, ruleInfo.ApplicableInfo.prefix)).ToList();
            var classifierRulesResult = classifierCodesApplicableRulesInfo.SelectMany(sm => sm.rules.Select(s => s.Rule.ToRuleCheckResult(sm.code, MatchedCodeType.ClassifierCode, s.ApplicableInfo.prefix))).ToList();
            var ruleResults = primaryRulesResult.Concat(classifierRulesResult).ToList();

            if (!string.IsNullOrEmpty(request.SpecificationComment))
            {
                ruleResults.ForEach(fe =>
                {
                    fe.SpecificationComment = string.Empty;
                    fe.NkmiSpecificationComment = string.Empty;
                });
            }

            return new NationalDecreeBansCheckResult
            {
                UnderDecree = true,
                DecreeInfo = this,
                RuleResults = ruleResults,
            };
        }
        #endregion //СИНТЕТИЧЕСКОЕ

        /// <summary>
        /// True when at least one result passes the per-result test HasAnySpecificationComment; an
        /// empty sequence gives false.
        /// </summary>
        private bool HasAnyRuleSpecificationComment(IEnumerable<NationalDecreeBansCheckRuleResult> ruleResults)
        {
            return ruleResults.Any(HasAnySpecificationComment);
        }
    }
}
