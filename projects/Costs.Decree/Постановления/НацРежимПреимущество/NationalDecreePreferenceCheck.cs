/*
 * Decides whether an item with an OKPD, ESKLP or KTRU code qualifies for the 15% national-regime
 * preference of decree 1875, using ban and restriction check results that arrive in the request. A
 * static list of code rules, rebuilt by InitRules in the constructor, first decides whether any
 * rule applies; if none does, the result is not under decree, and a list-only request stops at
 * that answer. Otherwise the ban and restriction outcomes, and whether their rule results carry
 * specification comments, can veto the preference. The remaining rules then produce per-code
 * results, generic notes and recommendations. CheckEsklp reuses CheckOkpd, while CheckKtru follows
 * its own path over the original code plus the classifier codes.
 */
using Costs.Decree.Постановления.Common;
using Costs.Decree.Постановления.Implementations.НацРежимПреимущество.Recommendations;
using Costs.Decree.Постановления.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Decree.Постановления.НацРежимПреимущество
{
    /// <summary>
    /// Every result it returns sets DecreeInfo to this instance, so callers read ShortName and Name
    /// from the result.
    /// </summary>
    public class NationalDecreePreferenceCheck : IDecreeCheckInfo
    {
        #region Константы

        /// <summary>
        /// Общее примечание
        /// </summary>
        private const string GENERIC_COMMENT = "Предоставляется для товаров, не указанных в перечнях по запретам и ограничениям ПП 1875";

        /// <summary>
        /// Код ограниченный для комментариев
        /// </summary>
        private const string EXCLUDED_OKPD_CODE_PREFIX = "21.10.51";

        /// <summary>
        /// Атрибут для проверки, является ли уточнение препаратом (в данном случае - нацрежим ограничения для лекарственных препаратов)
        /// </summary>
        private const string DRUGS_SPECIFICATION = "Препараты лекарственные";

        #endregion

        /// <summary>
        /// Called by CheckOkpd only on its final under-decree return, by CheckEsklp on every call,
        /// and by CheckKtru on the list-only path and the full under-decree path.
        /// </summary>
        private readonly NationalDecreePreferenceRecommendationsCheck _recommendationsChecker;


        /// <summary>
        /// # 1875 (Преимущество)
        /// </summary>
        public string ShortName => "1875 (Преимущество)";

        /// <summary>
        /// Преимущество 15% для российских товаров
        /// </summary>
        public string Name => "Преимущество 15% для российских товаров";


        /// <summary>
        /// Every construction rebuilds the shared static rule list before creating the
        /// recommendations checker, so all instances use one list, and each new build replaces the
        /// previous one.
        /// </summary>
        public NationalDecreePreferenceCheck() 
        {
            // Must run before any Check call: _rules starts empty, and with no rules every check
            // returns not under decree.
            InitRules();

            _recommendationsChecker = new NationalDecreePreferenceRecommendationsCheck();
        }

        /// <summary>
        /// Метод для проверки ОКПД
        /// </summary>
        public NationalDecreePreferenceCheckResult CheckOkpd(NationalDecreePreferenceOkpdCheckRequest request)
        {
            // Collects each rule that applies to the code. One code can match more than one rule,
            // and each match later yields its own rule result.
            var rules = _rules
                .Where(rule => rule.IsApplicableTo(request.Code))
                .ToList();

            // With no applicable rule the preference does not apply, and the ban and restriction
            // results are never examined.
            if (!rules.Any())
            {
                return new NationalDecreePreferenceCheckResult
                {
                    UnderDecree = false,
                    DecreeInfo = this
                };
            }

            // List-only mode answers only whether the code is in the decree list: it returns under
            // decree without rule results, generic notes or recommendations.
            if (request.CheckOnlyInList)
            {
                return new NationalDecreePreferenceCheckResult
                {
                    UnderDecree = true,
                    DecreeInfo = this
                };
            }


            // Each pair is (check under decree, some rule result carries a specification comment);
            // a check that is not under decree yields (false, false).
            var (isBansCheckUnderDecree, hasBansWithSpecification) = ResolveBansCheckResult(request.BansCheckResult);
            var (isRestrictionsCheckUnderDecree, hasRestrictionsWithSpecification) = ResolveRestrictionsCheckResult(request.RestrictionsCheckResult);


            // если выбрано уточнение препарата - не включаем ОКПД в коде в под НацРежим, если хотя бы один запрет или ограничение под нацрежимом не имеют уточнений
            if (isBansCheckUnderDecree && !hasBansWithSpecification ||            
                isRestrictionsCheckUnderDecree && !hasRestrictionsWithSpecification && String.IsNullOrEmpty(request.RestrictionCheckSpecification) ||
                isRestrictionsCheckUnderDecree && !hasRestrictionsWithSpecification && !request.RestrictionCheckSpecification.EndsWith(DRUGS_SPECIFICATION)) // если выбран препарат, разрешаем предоставлять преимущество
            {
                // Vetoes the preference in three cases: a ban under decree with no specification
                // on any rule result; a restriction under decree without specifications and no
                // chosen specification; or that same restriction case where the chosen
                // specification does not end with DRUGS_SPECIFICATION. The null-or-empty test in
                // the second clause short-circuits the OR, so EndsWith in the third clause only
                // runs on a non-empty string. Example: a restriction without specifications plus a
                // specification ending with DRUGS_SPECIFICATION passes, and the preference is
                // kept.
                return new NationalDecreePreferenceCheckResult
                {
                    UnderDecree = false,
                    DecreeInfo = this
                };
            }

            // Rule-level notes are appended after this list's first entries, so GENERIC_COMMENT,
            // when present, always comes first.
            var genericComments = new List<string>();
            if (isBansCheckUnderDecree || hasRestrictionsWithSpecification)
            {
                if (!request.Code.StartsWith(EXCLUDED_OKPD_CODE_PREFIX))
                {
                    genericComments.Add(GENERIC_COMMENT);
                }
            }


            // Yields one result per applicable rule, each tagged with the request code. Each
            // result's GenericComments is the rule's own list instance, assigned by reference.
            var ruleResults = rules
                .Select(rule => rule.ToRuleCheckResult(request.Code))
                .ToList();

            // оставляем комментарии о предоставлении преимущества только для ОКПД - препаратов
            if (!String.IsNullOrEmpty(request.RestrictionCheckSpecification))
            {
                // When a specification is chosen and does not end with DRUGS_SPECIFICATION, each
                // result gets a fresh empty list. Assigning a new list, instead of clearing the
                // existing one, leaves the rule's shared list intact for later checks. The
                // condition does not depend on the element, so either every result is emptied or
                // none is.
                ruleResults.ForEach(fe =>
                {
                    if (!request.RestrictionCheckSpecification.EndsWith(DRUGS_SPECIFICATION))
                        fe.GenericComments = new List<string>();
                });
            }

            // Flattens the rule-level notes after the optional GENERIC_COMMENT. Duplicates are
            // kept when several rules carry the same note.
            genericComments.AddRange(
                ruleResults.SelectMany(r => r.GenericComments)
            );

            // Full-analysis success: the result is under decree and carries the rule results, the
            // combined notes and the OKPD recommendations.
            return new NationalDecreePreferenceCheckResult
            {
                UnderDecree = true,
                DecreeInfo = this,

                RuleResults = ruleResults,
                GenericComments = genericComments,
                Recommendations = _recommendationsChecker.CheckOkpd(request),
            };
        }

        /// <summary>
        /// Метод для проверки ЕСКЛП
        /// </summary>
        public NationalDecreePreferenceCheckResult CheckEsklp(NationalDecreePreferenceEsklpCheckRequest request)
        {
            // Copies the code, the ban and restriction results and the list-only flag from the
            // ESKLP request into an OKPD request. RestrictionCheckSpecification is not copied.
            var okpdRequest = new NationalDecreePreferenceOkpdCheckRequest
            {
                Code = request.Code,
                BansCheckResult = request.BansCheckResult,
                RestrictionsCheckResult = request.RestrictionsCheckResult,
                CheckOnlyInList = request.CheckOnlyInList,
            };

            var result = CheckOkpd(okpdRequest);
            // The OKPD outcome is overridden: an ESKLP result is reported as under decree even
            // when CheckOkpd returned false, and its recommendations are replaced by the ESKLP
            // ones.
            result.UnderDecree = true;
            result.Recommendations = _recommendationsChecker.CheckEsklp(request);

            return result;
        }

        /// <summary>
        /// Метод для проверки КТРУ
        /// </summary>
        public NationalDecreePreferenceCheckResult CheckKtru(NationalDecreePreferenceKtruCheckRequest request)
        {
            // если выбрано уточнение ОКПД 2, проверим ОКПД 2
            if (!String.IsNullOrEmpty(request.SpecifiedOkpd2Code)) 
            {
                // A chosen OKPD 2 refinement replaces the original code and removes all classifier
                // codes. This changes the caller's request object, and the later recommendation
                // calls see the changed values.
                request.OriginalCode = request.SpecifiedOkpd2Code;
                request.ClassifierCodes = new List<String>();
            }


            var originalCodeDecreeRules = _rules
                .Where(rule => rule.IsApplicableTo(request.OriginalCode))
                .ToList();


            // Pairs each classifier code with its applicable rules. The inner Where is deferred,
            // so the rule filter runs again each time a pair's sequence is enumerated, here in the
            // check below and again when rule results are built.
            var specificationCodesDecreeRules = request.ClassifierCodes
                .Select(classifierCode => (classifierCode, _rules.Where(rule => rule.IsApplicableTo(classifierCode))))
                .ToList();

            // none of specifications and orig okpd codes match decree
            if (!originalCodeDecreeRules.Any() && specificationCodesDecreeRules.All(a => !a.Item2.Any()))
            {
                // Not under decree only when neither the original code nor any classifier code
                // matches a rule. With no classifier codes, All over an empty list is true, so the
                // original code alone decides.
                return new NationalDecreePreferenceCheckResult
                {
                    UnderDecree = false,
                    DecreeInfo = this
                };
            }

            if (request.CheckOnlyInList)
            {
                // Unlike list-only mode in CheckOkpd, this path also returns KTRU recommendations.
                return new NationalDecreePreferenceCheckResult
                {
                    UnderDecree = true,
                    DecreeInfo = this,

                    Recommendations = _recommendationsChecker.CheckKtru(request),
                };
            }

            // Puts the original code first, then the classifier codes, with duplicates removed.
            // Example: original "26.20.11" with classifiers ["26.20.11", "26.20.12"] gives two
            // codes. The list always holds the original code.
            var allCodes = new List<string> { request.OriginalCode }.Concat(request.ClassifierCodes).Distinct().ToList();


            #region Если пусто уточнение и выбран 1 НКМИ в КТРУ, 1875ПП не выдаем

            // Both suppressions run before any result is built, and each returns not under decree
            // without rule results or recommendations.
            if (ShouldSuppressSingleNkmiPreference(request))
            {
                return new NationalDecreePreferenceCheckResult
                {
                    UnderDecree = false,
                    DecreeInfo = this,
                };
            }

            // Suppressed when every code in allCodes is under a ban or restriction without
            // specifications, unless the single-NKMI case has both the ban and the restriction
            // under decree.
            if (ShouldSuppressPreferenceByBanOrRestrictionWithoutSpecifications(request, allCodes))
            {
                return new NationalDecreePreferenceCheckResult
                {
                    UnderDecree = false,
                    DecreeInfo = this,
                };
            }

       

            #endregion

            // Rule results for the original code come first, followed by each classifier code's
            // rule results tagged with that classifier code.
            var result = new NationalDecreePreferenceCheckResult
            {
                UnderDecree = true,
                DecreeInfo = this,

                RuleResults = originalCodeDecreeRules
                    .Select(rule => rule.ToRuleCheckResult(request.OriginalCode))
                    .Concat(specificationCodesDecreeRules
                        .SelectMany(sm => sm.Item2
                            .Select(s => s.ToRuleCheckResult(sm.Item1))
                        )
                    ).ToList(),
            };

            // если валидно под декретом
            if (result.UnderDecree)
            {
                // сформируем рекомендации
                result.Recommendations = _recommendationsChecker.CheckKtru(request);
            }

            #region Если ни один код не попал под запрет или ограничение, общее примечание не добавляем

            // The result already carries rule results and recommendations here. GENERIC_COMMENT is
            // attached only when at least one code falls under a ban or restriction.
            if (NoOkpdCodeUnderBanOrRestriction(request, allCodes))
            {
                return result;
            }

            #endregion

            // Unlike CheckOkpd, the rules' own notes are not merged into GenericComments on this
            // path; only GENERIC_COMMENT is set.
            result.GenericComments = new List<string> { GENERIC_COMMENT };
            return result;
        }

        /// <summary>
        /// True for the single-NKMI pattern when exactly one of the ban and restriction checks is
        /// under decree. Example: a ban under decree and a restriction not under decree gives
        /// suppression, while both or neither under decree does not.
        /// </summary>
        private static bool ShouldSuppressSingleNkmiPreference(NationalDecreePreferenceKtruCheckRequest request)
        {
            return IsSingleNkmiMatchedByOriginalCode(request) &&
                !(request.BansCheckResult.UnderDecree == request.RestrictionsCheckResult.UnderDecree);
        }

        /// <summary>
        /// True when every code is under a ban or restriction that lacks specifications, except
        /// when ShouldShowSingleNkmiAlternativePreference holds, which keeps the preference for a
        /// single NKMI covered by both checks.
        /// </summary>
        private static bool ShouldSuppressPreferenceByBanOrRestrictionWithoutSpecifications(
            NationalDecreePreferenceKtruCheckRequest request,
            IReadOnlyCollection<string> okpdCodes)
        {
            return AllOkpdCodesUnderBanOrRestrictionWithoutSpecifications(request, okpdCodes) &&
                !ShouldShowSingleNkmiAlternativePreference(request);
        }

        /// <summary>
        /// Single-NKMI pattern with both checks under decree; when it holds, the request is exempt
        /// from the no-specification suppression.
        /// </summary>
        private static bool ShouldShowSingleNkmiAlternativePreference(NationalDecreePreferenceKtruCheckRequest request)
        {
            return IsSingleNkmiMatchedByOriginalCode(request) &&
                request.BansCheckResult.UnderDecree &&
                request.RestrictionsCheckResult.UnderDecree;
        }

        /// <summary>
        /// Requires no classifier codes, exactly one entry in Nkmis, and at least one ban or
        /// restriction rule result flagged as matched by both the original code and the NKMI. A
        /// SpecifiedOkpd2Code clears the classifier codes earlier, so that path always meets the
        /// first condition.
        /// </summary>
        private static bool IsSingleNkmiMatchedByOriginalCode(NationalDecreePreferenceKtruCheckRequest request)
        {
            return !request.ClassifierCodes.Any() &&
                request.Nkmis.Count == 1 &&
                (request.BansCheckResult.RuleResults.Any(IsMatchedByOriginalCodeAndNkmi) ||
                 request.RestrictionsCheckResult.RuleResults.Any(IsMatchedByOriginalCodeAndNkmi));
        }

        /// <summary>
        /// Both flags must be set; a result matched by the original code alone does not count.
        /// </summary>
        private static bool IsMatchedByOriginalCodeAndNkmi(Постановления.НацРежимЗапрет.NationalDecreeBansCheckRuleResult ruleResult)
        {
            return ruleResult.MatchedCodeType.HasFlag(Постановления.НацРежимЗапрет.MatchedCodeType.OriginalCode) &&
                ruleResult.MatchedCodeType.HasFlag(Постановления.НацРежимЗапрет.MatchedCodeType.Nkmi);
        }

        /// <summary>
        /// Same test for restriction rule results, which use the MatchedCodeType flags declared
        /// alongside the bans.
        /// </summary>
        private static bool IsMatchedByOriginalCodeAndNkmi(Постановления.НацРежимОграничение.NationalDecreeRestrictionsCheckRuleResult ruleResult)
        {
            return ruleResult.MatchedCodeType.HasFlag(Постановления.НацРежимЗапрет.MatchedCodeType.OriginalCode) &&
                ruleResult.MatchedCodeType.HasFlag(Постановления.НацРежимЗапрет.MatchedCodeType.Nkmi);
        }

        /// <summary>
        /// Each code must qualify through a ban or a restriction without specifications; a single
        /// code failing both keeps the preference.
        /// </summary>
        private static bool AllOkpdCodesUnderBanOrRestrictionWithoutSpecifications(
            NationalDecreePreferenceKtruCheckRequest request,
            IEnumerable<string> okpdCodes)
        {
            return okpdCodes.All(okpdCode => 
                BanWithoutSpecifications(request, okpdCode) ||
                RestrictionWithoutSpecifications(request, okpdCode)
            );
        }

        /// <summary>
        /// Needs the ban check under decree, and every ban rule result whose MatchedByCode equals
        /// this code must have empty specification and NKMI specification comments. If no rule
        /// result matches the code, All over the empty set is true, so the code qualifies whenever
        /// the ban check as a whole is under decree. String.Equals compares ordinally and is
        /// case-sensitive.
        /// </summary>
        private static bool BanWithoutSpecifications(NationalDecreePreferenceKtruCheckRequest request, string okpdCode)
        {
            return request.BansCheckResult.UnderDecree &&
                request.BansCheckResult.RuleResults
                    .Where(banCheck => String.Equals(okpdCode, banCheck.MatchedByCode))
                    .All(banCheck => 
                        String.IsNullOrEmpty(banCheck.SpecificationComment) && 
                        String.IsNullOrEmpty(banCheck.NkmiSpecificationComment));
        }

        /// <summary>
        /// Works like BanWithoutSpecifications, but matching restriction rule results must also
        /// lack an NKMI specification exclusion comment.
        /// </summary>
        private static bool RestrictionWithoutSpecifications(NationalDecreePreferenceKtruCheckRequest request, string okpdCode)
        {
            return request.RestrictionsCheckResult.UnderDecree &&
                request.RestrictionsCheckResult.RuleResults
                    .Where(restrictionCheck => String.Equals(okpdCode, restrictionCheck.MatchedByCode))
                    .All(restrictionCheck => 
                        String.IsNullOrEmpty(restrictionCheck.SpecificationComment) && 
                        String.IsNullOrEmpty(restrictionCheck.NkmiSpecificationComment) && 
                        String.IsNullOrEmpty(restrictionCheck.NkmiSpecificationExclusionComment));
        }

        /// <summary>
        /// True when no code has an exactly matching ban or restriction rule result while that
        /// check is under decree. It decides whether CheckKtru leaves out GENERIC_COMMENT.
        /// </summary>
        private static bool NoOkpdCodeUnderBanOrRestriction(
            NationalDecreePreferenceKtruCheckRequest request,
            IEnumerable<string> okpdCodes)
        {
            return okpdCodes.All(okpdCode => 
                !IsOkpdCodeUnderBan(request, okpdCode) && 
                !IsOkpdCodeUnderRestriction(request, okpdCode)
            );
        }

        /// <summary>
        /// Проверяет, попадает ли ОКПД в запрет
        /// </summary>
        private static bool IsOkpdCodeUnderBan(NationalDecreePreferenceKtruCheckRequest request, string okpdCode)
        {
            // Requires exact equality with MatchedByCode; a rule result for a longer or shorter
            // code does not count.
            return request.BansCheckResult.UnderDecree &&
                request.BansCheckResult.RuleResults
                    .Any(banCheck => String.Equals(okpdCode, banCheck.MatchedByCode));
        }

        /// <summary>
        /// Проверяет, попадает ли ОКПД в ограничение
        /// </summary>
        private static bool IsOkpdCodeUnderRestriction(NationalDecreePreferenceKtruCheckRequest request, string okpdCode)
        {
            return request.RestrictionsCheckResult.UnderDecree &&
                request.RestrictionsCheckResult.RuleResults
                    .Any(restrictionCheck => String.Equals(okpdCode, restrictionCheck.MatchedByCode));
        }

        /// <summary>
        /// Обрабатывает логику Boolean значений для результата проверки запрета
        /// </summary>
        private (bool isUnderDecree, bool hasSpecifications) ResolveBansCheckResult(Постановления.НацРежимЗапрет.NationalDecreeBansCheckResult bansCheckResult)
        {
            // A ban check that is not under decree reports no specifications, even if its rule
            // results carry comments.
            if (!bansCheckResult.UnderDecree)
            {
                return (false, false);
            }
            else
            {
                // Any ban rule result with a specification comment or an NKMI specification
                // comment counts.
                var specifications = bansCheckResult.RuleResults.Any(a => !String.IsNullOrEmpty(a.SpecificationComment) || !String.IsNullOrEmpty(a.NkmiSpecificationComment));

                return (true, specifications);
            }
        }

        /// <summary>
        /// Обрабатывает логику Boolean значений для результата проверки ограничения
        /// </summary>
        private (bool isUnderDecree, bool hasSpecifications) ResolveRestrictionsCheckResult(Постановления.НацРежимОграничение.NationalDecreeRestrictionsCheckResult restrictionsCheckResult)
        {
            if (!restrictionsCheckResult.UnderDecree)
            {
                return (false, false);
            }
            else
            {
                // For restrictions, an NKMI specification exclusion comment also counts as a
                // specification.
                var specifications = restrictionsCheckResult.RuleResults
                    .Any(a => !String.IsNullOrEmpty(a.SpecificationComment) ||
                        !String.IsNullOrEmpty(a.NkmiSpecificationComment) ||
                        !String.IsNullOrEmpty(a.NkmiSpecificationExclusionComment));

                return (true, specifications);
            }
        }


        /// <summary>
        /// Shared by all instances and replaced by InitRules on each construction. Until the first
        /// instance is created it is empty.
        /// </summary>
        private static IReadOnlyCollection<NationalDecreePreferenceCheckRule> _rules = new List<NationalDecreePreferenceCheckRule>();

        /// <summary>
        /// Инициализирует правила принадлежности ОКПД к преимуществу по ПП 1875.
        /// </summary>
        private static void InitRules()
        {
            // Each entry lists one or more OKPD code strings that one rule applies to. Only one
            // rule in the list carries generic notes.
            var list = new List<NationalDecreePreferenceCheckRule>();

            list.Add(
                RuleFor("01")
                    .Rule()
            );

            list.Add(
                RuleFor("02")
                    .Rule()
            );

            list.Add(
                RuleFor("03")
                    .Rule()
            );

            list.Add(
                RuleFor("05")
                    .Rule()
            );

            list.Add(
                RuleFor("06")
                    .Rule()
            );

            list.Add(
                RuleFor("07")
                    .Rule()
            );

            list.Add(
                RuleFor("08")
                    .Rule()
            );

            list.Add(
                RuleFor("10")
                    .Rule()
            );

            list.Add(
                RuleFor("11")
                    .Rule()
            );

            list.Add(
                RuleFor("12")
                    .Rule()
            );

            list.Add(
                RuleFor("13")
                    .Rule()
            );

            list.Add(
                RuleFor("14")
                    .Rule()
            );

            list.Add(
                RuleFor("15")
                    .Rule()
            );

            list.Add(
                RuleFor("16")
                    .Rule()
            );

            list.Add(
                RuleFor("17")
                    .Rule()
            );

            list.Add(
                RuleFor("18.13.2")
                    .Rule()
            );

            list.Add(
                RuleFor("19")
                    .Rule()
            );

            list.Add(
                RuleFor("20")
                    .Rule()
            );

            list.Add(
                RuleFor("21")
                    .Rule()
            );

            // These four codes share one rule whose note becomes each matched result's comment.
            // EXCLUDED_OKPD_CODE_PREFIX is also what keeps GENERIC_COMMENT out of CheckOkpd
            // results for codes that start with it.
            list.Add(
                RuleFor(EXCLUDED_OKPD_CODE_PREFIX, "21.20.1", "21.20.21", "21.20.23")
                    .WithGenericComments("Применяется при закупке лекарственных препаратов ЖНВЛП, а также лекарственных препаратов не-ЖНВЛП")
                    .Rule()
            );

            list.Add(
                RuleFor("22")
                    .Rule()
            );

            list.Add(
                RuleFor("23")
                    .Rule()
            );

            list.Add(
                RuleFor("24")
                    .Rule()
            );

            list.Add(
                RuleFor("25")
                    .Rule()
            );

            list.Add(
                RuleFor("26")
                    .Rule()
            );

            list.Add(
                RuleFor("27")
                    .Rule()
            );

            list.Add(
                RuleFor("28")
                    .Rule()
            );

            list.Add(
                RuleFor("29")
                    .Rule()
            );

            list.Add(
                RuleFor("30")
                    .Rule()
            );

            list.Add(
                RuleFor("31")
                    .Rule()
            );

            list.Add(
                RuleFor("32")
                    .Rule()
            );

            list.Add(
                RuleFor("35")
                    .Rule()
            );

            list.Add(
                RuleFor("36.00.1")
                    .Rule()
            );

            list.Add(
                RuleFor("38.11.3")
                    .Rule()
            );

            list.Add(
                RuleFor("38.11.4")
                    .Rule()
            );

            list.Add(
                RuleFor("38.11.5")
                    .Rule()
            );

            list.Add(
                RuleFor("38.12.2")
                    .Rule()
            );

            list.Add(
                RuleFor("38.21.3")
                    .Rule()
            );

            list.Add(
                RuleFor("38.21.4")
                    .Rule()
            );

            list.Add(
                RuleFor("38.32.2")
                    .Rule()
            );

            list.Add(
                RuleFor("38.32.3")
                    .Rule()
            );

            list.Add(
                RuleFor("41.20.1")
                    .Rule()
            );

            list.Add(
                RuleFor("41.20.2")
                    .Rule()
            );

            // The three codes share one rule and one notes list.
            list.Add(
                RuleFor("42.11.1", "42.12.1", "42.13.1")
                    .Rule()
            );

            list.Add(
                RuleFor("42.21.1")
                    .Rule()
            );

            list.Add(
                RuleFor("42.22.1")
                    .Rule()
            );

            list.Add(
                RuleFor("42.91.1")
                    .Rule()
            );

            list.Add(
                RuleFor("42.99.1")
                    .Rule()
            );

            list.Add(
                RuleFor("58.11.1")
                    .Rule()
            );

            list.Add(
                RuleFor("58.11.2")
                    .Rule()
            );

            list.Add(
                RuleFor("58.11.3")
                    .Rule()
            );

            list.Add(
                RuleFor("58.11.4")
                    .Rule()
            );

            list.Add(
                RuleFor("58.12.1")
                    .Rule()
            );

            list.Add(
                RuleFor("58.13")
                    .Rule()
            );

            list.Add(
                RuleFor("58.14")
                    .Rule()
            );

            list.Add(
                RuleFor("58.19")
                    .Rule()
            );

            list.Add(
                RuleFor("59.11.2")
                    .Rule()
            );

            list.Add(
                RuleFor("59.20.13")
                    .Rule()
            );

            list.Add(
                RuleFor("59.20.22")
                    .Rule()
            );

            list.Add(
                RuleFor("59.20.31")
                    .Rule()
            );

            list.Add(
                RuleFor("59.20.32")
                    .Rule()
            );

            list.Add(
                RuleFor("59.20.33")
                    .Rule()
            );

            list.Add(
                RuleFor("59.20.34")
                    .Rule()
            );

            list.Add(
                RuleFor("59.20.35")
                    .Rule()
            );

            list.Add(
                RuleFor("60.10.12")
                    .Rule()
            );

            list.Add(
                RuleFor("60.20.2")
                    .Rule()
            );

            list.Add(
                RuleFor("60.20.3")
                    .Rule()
            );

            list.Add(
                RuleFor("60.20.4")
                    .Rule()
            );

            list.Add(
                RuleFor("70.22.4")
                    .Rule()
            );

            list.Add(
                RuleFor("74.20.1")
                    .Rule()
            );

            list.Add(
                RuleFor("90.03.12")
                    .Rule()
            );

            list.Add(
                RuleFor("90.03.13")
                    .Rule()
            );

            list.Add(
                RuleFor("91.02.2")
                    .Rule()
            );


            // The new list is assigned only once it is fully built, and it replaces the previous
            // list.
            _rules = list;
        }


        /// <summary>
        /// Создает заготовку, в которой указаны ОКПД коды для включения.
        /// </summary>
        private static NationalDecreePreferenceCheckRuleBuilder RuleFor(params string[] codes)
        {
            // Wraps a new rule in a builder. Rule() returns this same instance, so builder calls
            // such as WithGenericComments change the rule directly.
            return new NationalDecreePreferenceCheckRuleBuilder(
                new NationalDecreePreferenceCheckRule(
                    codes: codes.ToList()
                )
            );
        }

    }
}
