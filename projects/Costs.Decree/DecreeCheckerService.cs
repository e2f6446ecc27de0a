using System.Collections.Generic;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Threading;
using Costs.Decree.Interfaces;
using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.Decree.Постановления.НацРежимЗапрет;
using Costs.Decree.Постановления.Implementations.НацРежимСовместимость;
using Costs.Decree.Постановления.НацРежимКвотирование;
using Costs.Decree.Постановления.НацРежимОграничение;
using Costs.Decree.Постановления.НацРежимПреимущество;
using Costs.Decree.Постановления.СЗЛС;

namespace Costs.Decree {
    /// <summary>
    /// Instance fields are only assigned in the constructor; the only shared static state is the
    /// lazily loaded KTRU code set.
    /// </summary>
    public class DecreeCheckerService : IDecreeCheckerServiceAsync {

        /// <summary>
        /// Matched by suffix against the assembly's manifest resource names, because those names
        /// carry a namespace prefix before the file name. If no name ends with it, the KTRU set is
        /// empty and no KTRU is ever treated as listed.
        /// </summary>
        private const string KtruCodesFromMinfinLetterResourceName = "KtruCodesFromMinfinLetter20230713.txt";
        /// <summary>
        /// Set as CustomType on the reference comment only when the letter notice is appended, so
        /// consumers can tell that comment apart from one that has only Type None.
        /// </summary>
        private const string Ktru3500OiMinfinLetterCommentCustomType = "Ktru3500OiMinfinLetter";
        /// <summary>
        /// Plain-text letter notice, appended after the tooltip text in the comment's Text when the
        /// KTRU is listed in the embedded set.
        /// </summary>
        private const string MinfinLetterCommentText = "Согласно письму Минфина России от 13.07.2023 № 24-03-08/65656 если в закупке используется позиция КТРУ, в справочной информации которой содержится указание на код ОКПД 2, включенный в Перечень расп. № 3500-р, заказчик устанавливает и предоставляет предусмотренное статьей 29 Закона № 44-ФЗ преимущество участникам закупок, являющимся организациями инвалидов.";
        /// <summary>
        /// HTML counterpart of the plain notice with the same wording, with the letter reference
        /// wrapped in an anchor; used only for TextHtml.
        /// </summary>
        private const string MinfinLetterCommentHtml = "Согласно <a href=\"https://minfin.gov.ru/ru/perfomance/contracts/news?id_57=302859-pismo_minfina_rossii_ot_13.07.2023__24-03-0865656_o_predostavlenii_preimushchestv_organizatsiyam_invalidov_pri_osushchestvlenii_zakupok_s_ispolzovaniem_pozitsii_kataloga_tovarov_rabot_uslug_dlya_obespecheniya_gosudarstvennykh_i_munitsipalnykh_nuzhd\" target=\"_blank\"> письму Минфина России от 13.07.2023 № 24-03-08/65656 </a> если в закупке используется позиция КТРУ, в справочной информации которой содержится указание на код ОКПД 2, включенный в Перечень расп. № 3500-р, заказчик устанавливает и предоставляет предусмотренное статьей 29 Закона № 44-ФЗ преимущество участникам закупок, являющимся организациями инвалидов.";
        /// <summary>
        /// Lazy with the default thread-safety mode, so the resource is read at most once per
        /// process, on the first membership check. Every later call reuses the same
        /// case-insensitive set.
        /// </summary>
        private static readonly Lazy<HashSet<string>> KtruCodesFromMinfinLetter = new Lazy<HashSet<string>>(LoadKtruCodesFromMinfinLetter);

        /// <summary>
        /// Used only by the string overload of CheckDecrees, to resolve a KTRU code into a
        /// DecreeKtru.
        /// </summary>
        private readonly IKtruServiceAdapter _ktruService;
        private readonly IOkpd2ServiceAdapter _okpd2Service;
        /// <summary>
        /// Read once per checker inside the CheckDecrees projections, so checkers in one call can
        /// see slightly different timestamps.
        /// </summary>
        private readonly IDecreeClock _clock;
        /// <summary>
        /// Supplies the ordered checker list that both CheckDecrees overloads run in full;
        /// IsUnder3500Oi runs it again for every code level it tests.
        /// </summary>
        private readonly IDecreeCheckersCollection _decreeCheckersCollection;

        /// <summary>
        /// Each national-regime and SZLS checker below receives a request object built by a thin
        /// wrapper method; the logic for these checks lives in those classes.
        /// </summary>
        private readonly NationalDecreeBansCheck _nationalDecreeBansCheck;
        private readonly NationalDecreeRestrictionsCheck _nationalDecreeRestrictionsCheck;
        private readonly NationalDecreeQuotaCheck _nationalDecreeQuotaCheck;
        private readonly NationalDecreeCompatibilityCheck _nationalDecreeCompatibilityCheck;
        private readonly NationalDecreePreferenceCheck _nationalDecreePreferenceCheck;
        private readonly SZLSCheck _szlsCheck;

        public DecreeCheckerService(IKtruServiceAdapter ktruService, IDecreeClock clock,
            IDecreeCheckersCollection decreeCheckersCollection, IOkpd2ServiceAdapter okpd2Service,
            NationalDecreeBansCheck nationalDecreeBansCheck,
            NationalDecreeRestrictionsCheck nationalDecreeRestrictionsCheck,
            NationalDecreeQuotaCheck nationalDecreeQuotaCheck,
            NationalDecreeCompatibilityCheck nationalDecreeCompatibilityCheck,
            NationalDecreePreferenceCheck nationalDecreePreferenceCheck, SZLSCheck szlsCheck) {

            _ktruService = ktruService;
            _clock = clock;
            _decreeCheckersCollection = decreeCheckersCollection;
            _okpd2Service = okpd2Service;
            _nationalDecreeBansCheck = nationalDecreeBansCheck;
            _nationalDecreeRestrictionsCheck = nationalDecreeRestrictionsCheck;
            _nationalDecreeQuotaCheck = nationalDecreeQuotaCheck;
            _nationalDecreeCompatibilityCheck = nationalDecreeCompatibilityCheck;
            _nationalDecreePreferenceCheck = nationalDecreePreferenceCheck;
            _szlsCheck = szlsCheck;
        }

        /// <summary>
        /// Runs every checker in the collection against one OKPD2 code, with the law set to
        /// НеУказан, and copies each checker's Order into its result. The list keeps the
        /// collection's enumeration order and is not sorted by Order. ToList forces all checkers to
        /// run before the method returns.
        /// </summary>
        public async Task<IReadOnlyList<OrderedDecreeCheckResult>> CheckDecrees(КодОкпд2 code, CancellationToken ct) {

            var result = _decreeCheckersCollection.Items.Select(x => new OrderedDecreeCheckResult {
                Order = x.Order,
                CheckResult = x.DecreeChecker.CheckDecree(code, _clock.UtcNow, ЗаконEnum.НеУказан)
            }).ToList();

            return result;
        }


        public async Task<NationalDecreeComplianceResult> CheckNationalDecreeCompliance(
            string originalCode,
            List<string> classifierCodes,
            List<string> nkmis,
            bool ignoreBanCheck,
            bool ignoreRestrictionCheck,
            string banSpecificationComment,
            string restrictionSpecificationComment,
            string specifiedOkpd2Code,
            CancellationToken ct) {
            // Delegates with a null KTRU code, so the restriction checker gets no KtruCode on this
            // path.
            return await CheckNationalDecreeCompliance(
                originalCode,
                classifierCodes,
                nkmis,
                ignoreBanCheck,
                ignoreRestrictionCheck,
                banSpecificationComment,
                restrictionSpecificationComment,
                specifiedOkpd2Code,
                ct,
                null);
        }

        public async Task<NationalDecreeComplianceResult> CheckNationalDecreeCompliance(
            string originalCode,
            List<string> classifierCodes,
            List<string> nkmis,
            bool ignoreBanCheck,
            bool ignoreRestrictionCheck,
            string banSpecificationComment,
            string restrictionSpecificationComment,
            string specifiedOkpd2Code,
            CancellationToken ct,
            string ktruCode) {

            // The ban check runs first and gets no KTRU code. ApplySingleNkmiPriority later
            // mutates its result object, which is then returned as BanNote.
            var banCheckResult = await CheckNationalDecreeBan(
                originalCode,
                classifierCodes,
                nkmis,
                ignoreBanCheck,
                banSpecificationComment,
                specifiedOkpd2Code,
                ct);

            // Classifier codes equal to the original code are dropped by ordinal comparison, so
            // the original is not checked twice. A null classifierCodes list makes Where throw
            // ArgumentNullException here and in CheckNationalDecreeBan.
            var restrictionCheckResult = _nationalDecreeRestrictionsCheck.CheckKtru(
                new NationalDecreeRestrictionsKtruCheckRequest
                {
                    OriginalCode = originalCode,
                    ClassifierCodes = classifierCodes.Where(classifierCode => !string.Equals(classifierCode, originalCode)).ToList(),
                    Nkmis = nkmis,
                    IgnoreCheck = ignoreRestrictionCheck,
                    SpecificationComment = restrictionSpecificationComment,
                    SpecifiedOkpd2Code = specifiedOkpd2Code,
                    KtruCode = ktruCode
                });
            // Must run after both checks and before the combined flags are computed, because it
            // clears UnderDecree in place on one of the two results.
            ApplySingleNkmiPriority(banCheckResult, restrictionCheckResult);

            return BuildNationalDecreeComplianceResult(banCheckResult, restrictionCheckResult);
        }

        /// <summary>
        /// The ban side wins. If the ban matched a single Nkmi and the restriction is not the
        /// rule-179 alternative, the restriction is cleared and the method stops; only otherwise
        /// can a single-Nkmi restriction match clear the ban. Example: both sides report
        /// IsSingleNkmiMatch and rule 179 does not apply, so the restriction becomes false and the
        /// ban stays true.
        /// </summary>
        private static void ApplySingleNkmiPriority(NationalDecreeBansCheckResult banCheckResult, NationalDecreeRestrictionsCheckResult restrictionCheckResult) {
            if (banCheckResult.IsSingleNkmiMatch && !IsAlternativeRestrictionForSingleNkmiBan(restrictionCheckResult)) {
                restrictionCheckResult.UnderDecree = false;
                return;
            }

            if (restrictionCheckResult.IsSingleNkmiMatch) {
                banCheckResult.UnderDecree = false;
            }
        }

        /// <summary>
        /// The two flags are exclusive. Ban true with restriction false gives IsOnlyUnderBan. Both
        /// true or both false leaves both flags false, and the caller must read BanNote and
        /// RestrictionNote for that case.
        /// </summary>
        private static NationalDecreeComplianceResult BuildNationalDecreeComplianceResult(
            NationalDecreeBansCheckResult banCheckResult,
            NationalDecreeRestrictionsCheckResult restrictionCheckResult) {

            return new NationalDecreeComplianceResult {
                BanNote = banCheckResult,
                RestrictionNote = restrictionCheckResult,
                IsOnlyUnderBan = banCheckResult.UnderDecree && !restrictionCheckResult.UnderDecree,
                IsOnlyUnderRestriction = restrictionCheckResult.UnderDecree && !banCheckResult.UnderDecree
            };
        }

        /// <summary>
        /// Returns true only for a restriction result that is under the decree and has a rule
        /// result whose OrdinalNumber is exactly "179" with a non-empty
        /// NkmiSpecificationExclusionComment. In that case a single-Nkmi ban does not clear the
        /// restriction.
        /// </summary>
        private static bool IsAlternativeRestrictionForSingleNkmiBan(NationalDecreeRestrictionsCheckResult restrictionsCheckResult) {
            if (restrictionsCheckResult.UnderDecree) {
                return restrictionsCheckResult.RuleResults.Any(ruleResult =>
                    string.Equals(ruleResult.OrdinalNumber, "179") &&
                    !string.IsNullOrEmpty(ruleResult.NkmiSpecificationExclusionComment));
            }

            return false;
        }


        public async Task<NationalDecreeBansCheckResult> CheckNationalDecreeBan(
            string code,
            bool ignoreCheck,
            string specificationComment,
            CancellationToken ct) {
            // OKPD2-only ban check. Like the other wrappers it has no await, so an exception from
            // the checker is captured in the returned task rather than thrown at the call.
            return _nationalDecreeBansCheck.CheckOkpd(new NationalDecreeBansOkpdCheckRequest {
                Code = code,
                IgnoreCheck = ignoreCheck,
                SpecificationComment = specificationComment
            });
        }

        public async Task<NationalDecreeBansCheckResult> CheckNationalDecreeBan(
            string originalCode,
            List<string> classifierCodes,
            List<string> nkmis,
            bool ignoreCheck,
            string specificationComment,
            string specifiedOkpd2Code,
            CancellationToken ct) {

            // Filters the original code the same way as the compliance path, but passes no
            // KtruCode, unlike the restriction KTRU request built there.
            return _nationalDecreeBansCheck.CheckKtru(new NationalDecreeBansKtruCheckRequest
            {
                OriginalCode = originalCode,
                ClassifierCodes = classifierCodes.Where(classifierCode => !string.Equals(classifierCode, originalCode)).ToList(),
                Nkmis = nkmis,
                IgnoreCheck = ignoreCheck,
                SpecificationComment = specificationComment,
                SpecifiedOkpd2Code = specifiedOkpd2Code
            });
        }

        public async Task<NationalDecreeRestrictionsCheckResult> CheckNationalDecreeRestriction(
            string code,
            bool ignoreCheck,
            string specificationComment,
            CancellationToken ct) {
            // OKPD2 restriction wrapper; the arguments are passed through unchanged.
            return _nationalDecreeRestrictionsCheck.CheckOkpd(new NationalDecreeRestrictionsOkpdCheckRequest {
                Code = code,
                IgnoreCheck = ignoreCheck,
                SpecificationComment = specificationComment
            });
        }

        public async Task<NationalDecreeRestrictionsCheckResult> CheckNationalDecreeRestriction(
            string code,
            bool isZnvlp,
            CancellationToken ct) {

            // ESKLP restriction check, which takes only the code and the IsZnvlp flag, with no
            // specification comment and no ignore switch.
            return _nationalDecreeRestrictionsCheck.CheckEsklp(new NationalDecreeRestrictionsEsklpCheckRequest {
                Code = code,
                IsZnvlp = isZnvlp
            });
        }

        public async Task<NationalDecreeRestrictionsCheckResult> CheckNationalDecreeRestriction(
            string originalCode,
            List<string> classifierCodes,
            List<string> nkmis,
            bool ignoreCheck,
            string specificationComment,
            string specifiedOkpd2Code,
            CancellationToken ct) {

            // Unlike the compliance path, this KTRU restriction request leaves KtruCode unset.
            return _nationalDecreeRestrictionsCheck.CheckKtru(new NationalDecreeRestrictionsKtruCheckRequest
            {
                OriginalCode = originalCode,
                ClassifierCodes = classifierCodes.Where(classifierCode => !string.Equals(classifierCode, originalCode)).ToList(),
                Nkmis = nkmis,
                IgnoreCheck = ignoreCheck,
                SpecificationComment = specificationComment,
                SpecifiedOkpd2Code = specifiedOkpd2Code
            });
        }

        /// <summary>
        /// Проверка по квотированию возможна
        /// 1) При выборе ОКПД позиции
        /// 2) При выборе КТРУ и указании ОКПД контрагента через справочник
        /// </summary>
        public async Task<NationalDecreeQuotaCheckResult> CheckNationalDecreeQuota(
            string code,
            bool ignoreCheck,
            CancellationToken ct) {

            // OKPD2 quota wrapper; the request carries only the code and the ignore switch.
            return _nationalDecreeQuotaCheck.CheckOkpd(new NationalDecreeQuotaOkpdCheckRequest {
                Code = code,
                IgnoreCheck = ignoreCheck
            });
        }

        public async Task<NationalDecreeQuotaCheckResult> CheckNationalDecreeQuota(
            string originalCode,
            List<string> classifierCodes,
            bool ignoreCheck,
            string specifiedOkpd2Code,
            CancellationToken ct) {

            // Unlike the ban and restriction wrappers, this one accepts a null classifierCodes
            // list and turns it into an empty list; otherwise entries equal to originalCode are
            // dropped.
            return _nationalDecreeQuotaCheck.CheckKtru(new NationalDecreeQuotaKtruCheckRequest {
                OriginalCode = originalCode,
                ClassifierCodes = classifierCodes?.Where(code => !string.Equals(code, originalCode)).ToList()
                                   ?? new List<string>(),
                IgnoreCheck = ignoreCheck,
                SpecifiedOkpd2Code = specifiedOkpd2Code
            });
        }


        public async Task<NationalDecreePreferenceCheckResult> CheckNationalDecreePreference(
            string code,
            NationalDecreeBansCheckResult bansCheckResult,
            NationalDecreeRestrictionsCheckResult restrictionsCheckResult,
            string restrictionCheckSpecification,
            CancellationToken ct) {

            // Forwards the earlier ban and restriction results unchanged. They are not computed
            // here, so the caller supplies them.
            return _nationalDecreePreferenceCheck.CheckOkpd(new NationalDecreePreferenceOkpdCheckRequest {
                Code = code,
                BansCheckResult = bansCheckResult,
                RestrictionsCheckResult = restrictionsCheckResult,
                RestrictionCheckSpecification = restrictionCheckSpecification
            });
        }

        public async Task<NationalDecreePreferenceCheckResult> CheckNationalDecreePreference(
            string code,
            NationalDecreeBansCheckResult bansCheckResult,
            NationalDecreeRestrictionsCheckResult restrictionsCheckResult,
            bool isZnvlp,
            bool isSzls,
            string restrictionCheckSpecification,
            CancellationToken ct) {

            // The ESKLP variant adds the IsZnvlp and IsSzls flags alongside the same forwarded
            // results.
            return _nationalDecreePreferenceCheck.CheckEsklp(new NationalDecreePreferenceEsklpCheckRequest {
                Code = code,
                BansCheckResult = bansCheckResult,
                RestrictionsCheckResult = restrictionsCheckResult,
                IsZnvlp = isZnvlp,
                IsSzls = isSzls,
                RestrictionCheckSpecification = restrictionCheckSpecification
            });
        }

        public async Task<NationalDecreePreferenceCheckResult> CheckNationalDecreePreferenceOnlyList(string code, CancellationToken ct) {
            // Sets CheckOnlyInList and leaves the earlier-result fields unset, so only the code
            // and that flag reach the checker.
            return _nationalDecreePreferenceCheck.CheckOkpd(new NationalDecreePreferenceOkpdCheckRequest {
                Code = code,
                CheckOnlyInList = true
            });
        }

        /// <summary>
        /// Декларации требуются для КТРУ
        /// </summary>
        public async Task<NationalDecreePreferenceCheckResult> CheckNationalDecreePreference(
            string originalCode,
            List<string> classifierCodes,
            List<string> nkmis,
            NationalDecreeBansCheckResult bansCheckResult,
            NationalDecreeRestrictionsCheckResult restrictionsCheckResult,
            string restrictionCheckSpecification,
            string specifiedOkpd2Code,
            CancellationToken ct) {

            // Classifier codes are forwarded without removing the original code, unlike the ban,
            // restriction and quota KTRU wrappers.
            return _nationalDecreePreferenceCheck.CheckKtru(new NationalDecreePreferenceKtruCheckRequest {
                OriginalCode = originalCode,
                ClassifierCodes = classifierCodes,
                Nkmis = nkmis,
                BansCheckResult = bansCheckResult,
                RestrictionsCheckResult = restrictionsCheckResult,
                RestrictionCheckSpecification = restrictionCheckSpecification,
                SpecifiedOkpd2Code = specifiedOkpd2Code
            });
        }

        /// <summary>
        /// Проверка по совместимости возможна
        /// 1) При выборе ОКПД позиции
        /// 2) При выборе КТРУ и указании ОКПД контрагента через справочник
        /// </summary>
        public async Task<NationalDecreeCompatibilityCheckResult> CheckNationalDeccreeCompatibility(
            string code,
            CancellationToken ct) {

            // OKPD2 compatibility wrapper that takes only the code.
            return _nationalDecreeCompatibilityCheck.CheckOkpd(new NationalDecreeCompatibilityOkpdCheckRequest {
                Code = code
            });
        }

        public async Task<NationalDecreeCompatibilityCheckResult> CheckNationalDeccreeCompatibility(
            string originalCode,
            List<string> classifierCodes,
            CancellationToken ct) {

            // As in the KTRU preference wrapper, classifierCodes is passed on without filtering
            // and without a null fallback.
            return _nationalDecreeCompatibilityCheck.CheckKtru(new NationalDecreeCompatibilityKtruCheckRequest {
                OriginalCode = originalCode,
                ClassifierCodes = classifierCodes
            });
        }

        /// <summary>
        /// Resolves the KTRU code through the KTRU adapter; an unknown code yields an empty list
        /// without running any checker.
        /// </summary>
        public async Task<IReadOnlyList<OrderedDecreeKtruCheckResult>> CheckDecrees(string code, CancellationToken ct) {

            var decreeKtru = await _ktruService.FindByCode(code);
            if(decreeKtru == null) {
                return new List<OrderedDecreeKtruCheckResult>(0);
            }

            return await CheckDecrees(decreeKtru, decreeKtru.OriginalCode, ct);
        }

        public async Task<IReadOnlyList<OrderedDecreeKtruCheckResult>> CheckDecrees(DecreeKtru decreeKtru, string originalOkpdCode, CancellationToken ct) {
            // Runs every checker against the KTRU, then ProcessDecrees rewrites only the _3500ОИ
            // results in place. Each result is processed as soon as it is produced, before ToList
            // materialises the list.
            var result = _decreeCheckersCollection.Items.Select(x => new OrderedDecreeKtruCheckResult {
                Order = x.Order,
                CheckResult = x.DecreeChecker.CheckDecree(decreeKtru, _clock.UtcNow, ЗаконEnum.НеУказан)
            }).Select(x => ProcessDecrees(x, originalOkpdCode, decreeKtru)).ToList();

            return result;
        }

        public async Task<SZLSCheckResult> CheckSZLS(string mnnName, CancellationToken ct) {

            // SZLS check by MNN name; the name is forwarded as given.
            return _szlsCheck.CheckMnn(new SZLSCheckRequest {
                MnnName = mnnName
            });
        }


        #region DecreeByKtru3500OiProcessing
        /// <summary>
        /// Only results whose decree code is _3500ОИ are altered; all others pass through
        /// untouched. Without OKPD2 classifiers only the original code matters; with classifiers,
        /// the outcome depends on whether an OKPD2 code was selected. The same result object is
        /// mutated and returned.
        /// </summary>
        private OrderedDecreeKtruCheckResult ProcessDecrees(OrderedDecreeKtruCheckResult checkResult, string originalOkpdCode, DecreeKtru decreeKtru) {
            if(checkResult.CheckResult.DecreeInfo.УсловныйКод != КодПостановления._3500ОИ) {
                return checkResult;
            }

            var context = Create3500OiKtruContext(decreeKtru);

            if(!context.HasClassifiers) {
                Process3500WithoutClassifier(checkResult, context);
                return checkResult;
            }

            if(context.HasSelectedOkpdCode) {
                ProcessSpecifiedOkpd3500(checkResult, context);
            } else {
                ProcessUnspecifiedOkpd3500(checkResult, context);
            }

            return checkResult;
        }

        private static NationalDecreeComplianceResult CreateNationalDecreeComplianceResult(
            NationalDecreeBansCheckResult banCheckResult,
            NationalDecreeRestrictionsCheckResult restrictionCheckResult) {

            return new NationalDecreeComplianceResult {
                BanNote = banCheckResult,
                RestrictionNote = restrictionCheckResult,
                IsOnlyUnderBan = banCheckResult.UnderDecree && !restrictionCheckResult.UnderDecree,
                IsOnlyUnderRestriction = restrictionCheckResult.UnderDecree && !banCheckResult.UnderDecree
            };
        }

        /// <summary>
        /// When OriginalKtru is set, the classifiers, the original OKPD2 code and the KTRU code
        /// come from it, and the outer object's OriginalCode becomes the selected OKPD2 code;
        /// otherwise nothing is selected. Each IsUnder3500Oi call here runs the whole checker
        /// collection once per code level.
        /// </summary>
        private Decree3500OiKtruContext Create3500OiKtruContext(DecreeKtru decreeKtru) {
            var ktru = decreeKtru.OriginalKtru ?? decreeKtru;
            var sourceOriginalOkpdCode = ktru.OriginalCode?.Код;
            var okpd2Classifiers = GetOkpd2ClassifierCodes(ktru);
            var classifierCodesUnderDecree = okpd2Classifiers.Where(IsUnder3500Oi).ToList();

            return new Decree3500OiKtruContext {
                SourceOriginalOkpdCode = sourceOriginalOkpdCode,
                Okpd2Classifiers = okpd2Classifiers,
                ClassifierCodesUnderDecree = classifierCodesUnderDecree,
                OriginalCodeUnderDecree = IsUnder3500Oi(sourceOriginalOkpdCode),
                KtruCodeIsListedInMinfinLetter = IsKtruCodeListedInMinfinLetter(ktru.KtruCode),
                SelectedOkpdCode = decreeKtru.OriginalKtru == null ? null : decreeKtru.OriginalCode?.Код
            };
        }

        /// <summary>
        /// Blank codes are never listed. The code is looked up as passed, without the padding
        /// applied to the file's entries, so it matches only if it already has that normalized
        /// form. Case is ignored by the set's comparer.
        /// </summary>
        private static bool IsKtruCodeListedInMinfinLetter(string ktruCode) {
            return !string.IsNullOrWhiteSpace(ktruCode) && KtruCodesFromMinfinLetter.Value.Contains(ktruCode);
        }

        /// <summary>
        /// With no OKPD2 classifiers, only the KTRU's original code can put the result under
        /// _3500ОИ. In that case it is shown as the single matched code; otherwise the result is
        /// cleared.
        /// </summary>
        private static void Process3500WithoutClassifier(OrderedDecreeKtruCheckResult checkResult, Decree3500OiKtruContext context) {
            if(context.OriginalCodeUnderDecree) {
                Show3500WithoutComments(checkResult, context.SourceOriginalOkpdCode, SourceCodeType.OriginalFromKtru);
                return;
            }

            ResetCheckResultProperties(checkResult);
        }

        /// <summary>
        /// Order matters. An original code under the decree is shown on its own, without reference
        /// comments, even if classifiers also match. Only failing that are the matching classifier
        /// codes shown with a reference comment, and that comment carries the letter notice only
        /// when the KTRU code is listed.
        /// </summary>
        private static void ProcessUnspecifiedOkpd3500(OrderedDecreeKtruCheckResult checkResult, Decree3500OiKtruContext context) {
            if(context.OriginalCodeUnderDecree) {
                Show3500WithoutComments(checkResult, context.SourceOriginalOkpdCode, SourceCodeType.OriginalFromKtru);
                return;
            }

            if(context.ClassifierCodesUnderDecree.Any()) {
                Show3500WithReferenceComments(checkResult, context.ClassifierCodesUnderDecree, context.KtruCodeIsListedInMinfinLetter);
                return;
            }

            ResetCheckResultProperties(checkResult);
        }

        /// <summary>
        /// A selected code unrelated to the KTRU's source codes clears the result. A selected code
        /// that is itself under the decree, directly or through a parent, is shown alone. It is
        /// labelled OriginalFromKtru when it equals the source original code and FromClassifier
        /// otherwise.
        /// </summary>
        private void ProcessSpecifiedOkpd3500(OrderedDecreeKtruCheckResult checkResult, Decree3500OiKtruContext context) {
            if(!context.SelectedOkpdCodeBelongsToSource) {
                ResetCheckResultProperties(checkResult);
                return;
            }

            if(IsUnder3500Oi(context.SelectedOkpdCode)) {
                var sourceCodeType = string.Equals(context.SelectedOkpdCode, context.SourceOriginalOkpdCode, StringComparison.Ordinal)
                    ? SourceCodeType.OriginalFromKtru
                    : SourceCodeType.FromClassifier;
                Show3500WithoutComments(checkResult, context.SelectedOkpdCode, sourceCodeType);
                return;
            }

            // Otherwise the decree is shown only when the KTRU is listed in the embedded set and
            // at least one classifier code is under the decree; the letter notice is then always
            // included.
            if(!context.KtruCodeIsListedInMinfinLetter || !context.ClassifierCodesUnderDecree.Any()) {
                ResetCheckResultProperties(checkResult);
                return;
            }

            Show3500WithReferenceComments(checkResult, GetReferenceCommentCodes(context), true);
        }

        /// <summary>
        /// When the original code is not under the decree, only the classifier codes are used.
        /// Example: original code A under the decree and classifier codes under the decree [B, A]
        /// give [A, B]; the original comes first and Distinct drops the repeat.
        /// </summary>
        private static IReadOnlyList<string> GetReferenceCommentCodes(Decree3500OiKtruContext context) {
            if(!context.OriginalCodeUnderDecree) {
                return context.ClassifierCodesUnderDecree;
            }

            return new[] { context.SourceOriginalOkpdCode }
                .Concat(context.ClassifierCodesUnderDecree)
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Keeps non-blank OKPD2-type classifier codes, distinct by ordinal comparison and in
        /// first-seen order. Null Classifiers gives an empty list, which makes HasClassifiers
        /// false.
        /// </summary>
        private static List<string> GetOkpd2ClassifierCodes(DecreeKtru decreeKtru) {
            return decreeKtru.Classifiers?
                .Where(x => x.Type == DecreeKtruClassifierCodeType.Okpd2)
                .Select(x => x.Code)
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .Distinct()
                .ToList() ?? new List<string>();
        }

        /// <summary>
        /// Blank codes are never under the decree. Otherwise the code and each dot-separated parent
        /// are checked with the OKPD2 CheckDecrees overload, stopping at the first level where a
        /// _3500ОИ result is UnderDecree. Reading Result returns at once, because that overload
        /// contains no await and hands back a completed task.
        /// </summary>
        private bool IsUnder3500Oi(string okpdCode) {
            if(string.IsNullOrWhiteSpace(okpdCode)) {
                return false;
            }

            return GetOkpdCodeWithParents(okpdCode)
                .Any(code => CheckDecrees(new КодОкпд2(code), default).Result.Any(x =>
                    x.CheckResult.DecreeInfo.УсловныйКод == КодПостановления._3500ОИ &&
                    x.CheckResult.UnderDecree));
        }

        private static IReadOnlyList<string> GetOkpdCodeWithParents(string okpdCode) {
            var result = new List<string>();
            var currentCode = okpdCode;
            while(!string.IsNullOrWhiteSpace(currentCode)) {
                result.Add(currentCode);
                var delimiterIndex = currentCode.LastIndexOf('.');
                currentCode = delimiterIndex < 0 ? null : currentCode.Substring(0, delimiterIndex);
            }

            return result;
        }

        /// <summary>
        /// Replaces whatever the checker matched with this one code, drops all comments and clears
        /// SpecialCase3500, so the result reads as a plain direct match.
        /// </summary>
        private static void Show3500WithoutComments(OrderedDecreeKtruCheckResult checkResult, string okpdCode, SourceCodeType sourceCodeType) {
            checkResult.CheckResult.MatchedCodes = new List<MatchedCode> {
                CreateMatchedCode(okpdCode, sourceCodeType)
            };
            checkResult.CheckResult.MatchedComments = new List<MatchedComment>();
            checkResult.CheckResult.SpecialCase3500 = false;
            checkResult.CheckResult.UnderDecree = true;
        }

        /// <summary>
        /// Blank and duplicate codes are removed first. If none remain, the result is cleared
        /// rather than marked with an empty code list. The first remaining code becomes the
        /// comment's source code.
        /// </summary>
        private static void Show3500WithReferenceComments(OrderedDecreeKtruCheckResult checkResult, IReadOnlyList<string> okpdCodes, bool includeMinfinLetterComment) {
            var distinctOkpdCodes = okpdCodes.Where(x => !string.IsNullOrWhiteSpace(x)).Distinct().ToList();
            if(!distinctOkpdCodes.Any()) {
                ResetCheckResultProperties(checkResult);
                return;
            }

            var referenceSourceCode = CreateReferenceSourceCode(distinctOkpdCodes);
            var comments = new List<MatchedComment> {
                CreateReferenceMatchedComment(distinctOkpdCodes, referenceSourceCode, includeMinfinLetterComment)
            };

            Apply3500ReferenceResult(checkResult, distinctOkpdCodes, comments);
        }

        private static SourceCode CreateReferenceSourceCode(IReadOnlyList<string> distinctOkpdCodes) {
            return new SourceCode {
                Type = SourceCodeType.FromClassifier,
                Code = distinctOkpdCodes.First()
            };
        }

        /// <summary>
        /// The tooltip wording is singular for one code and lists all codes, comma-separated, for
        /// more. With the letter flag, Text and TextHtml append the plain or HTML letter notice
        /// after a period, and CustomType gets the marker. The tooltip never carries the notice;
        /// its HTML form adds a details anchor after a line break.
        /// </summary>
        private static MatchedComment CreateReferenceMatchedComment(
            IReadOnlyList<string> distinctOkpdCodes,
            SourceCode referenceSourceCode,
            bool includeMinfinLetterComment) {

            var tooltipText = distinctOkpdCodes.Count == 1
                ? $"Проверка выполнена по коду ОКПД2 ({distinctOkpdCodes.First()}) из Справочной информации в карточке КТРУ"
                : $"Проверка выполнена по кодам ОКПД2 ({string.Join(", ", distinctOkpdCodes)}) из Справочной информации в карточке КТРУ";
            var text = includeMinfinLetterComment
                ? $"{tooltipText}. {MinfinLetterCommentText}"
                : tooltipText;
            var textHtml = includeMinfinLetterComment
                ? $"{tooltipText}. {MinfinLetterCommentHtml}"
                : tooltipText;
            return new MatchedComment {
                Comment = new DecreeComment {
                    Code = new DecreeCode {
                        Code = referenceSourceCode.Code
                    },
                    Type = DecreeCodeCommentType.None,
                    CustomType = includeMinfinLetterComment ? Ktru3500OiMinfinLetterCommentCustomType : null,
                    Text = text,
                    TextHtml = textHtml,
                    TooltipText = tooltipText,
                    TooltipTextHtml = tooltipText + "<br><a href=\"#details\">Подробнее</a>"
                },
                SourceCode = referenceSourceCode
            };
        }

        private static MatchedComment CreateMatchedComment(SourceCode sourceCode, string text, string textHtml) {
            return new MatchedComment {
                Comment = new DecreeComment {
                    Code = new DecreeCode {
                        Code = sourceCode.Code
                    },
                    Text = text,
                    TextHtml = textHtml
                },
                SourceCode = sourceCode
            };
        }

        /// <summary>
        /// Every code is labelled FromClassifier, including an original code added by
        /// GetReferenceCommentCodes. SpecialCase3500 is set so that this result can be told apart
        /// from the plain match made by Show3500WithoutComments.
        /// </summary>
        private static void Apply3500ReferenceResult(OrderedDecreeKtruCheckResult checkResult, IReadOnlyList<string> okpdCodes, List<MatchedComment> comments) {
            checkResult.CheckResult.MatchedCodes = okpdCodes.Select(x => CreateMatchedCode(x, SourceCodeType.FromClassifier)).ToList();
            checkResult.CheckResult.MatchedComments = comments;
            checkResult.CheckResult.SpecialCase3500 = true;
            checkResult.CheckResult.UnderDecree = true;
        }

        /// <summary>
        /// The code and its source code carry the same string, and the match is always Included and
        /// matched by OKPD on both the actual and the required side.
        /// </summary>
        private static MatchedCode CreateMatchedCode(string okpdCode, SourceCodeType sourceCodeType) {
            return new MatchedCode {
                MatchType = CodeMatchTypeEnum.Included,
                Code = new DecreeCode {
                    Code = okpdCode
                },
                SourceCode = new SourceCode {
                    Type = sourceCodeType,
                    Code = okpdCode
                },
                MatchedBy = CodeMatchedBy.ByOkpd,
                MustMatchedBy = CodeMatchedBy.ByOkpd,
                UnderDecree = true
            };
        }

        /// <summary>
        /// Uses the first manifest resource name that ends with the file name. The text is split on
        /// CRLF or LF with empty lines removed; each line is normalized, blank results are dropped,
        /// and the rest are stored case-insensitively.
        /// </summary>
        private static HashSet<string> LoadKtruCodesFromMinfinLetter() {
            var assembly = typeof(DecreeCheckerService).GetTypeInfo().Assembly;
            var resourceName = assembly.GetManifestResourceNames()
                .FirstOrDefault(x => x.EndsWith(KtruCodesFromMinfinLetterResourceName, StringComparison.Ordinal));
            if(resourceName == null) {
                return new HashSet<string>();
            }

            using(var stream = assembly.GetManifestResourceStream(resourceName))
            using(var reader = new StreamReader(stream)) {
                return new HashSet<string>(
                    reader.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(NormalizeKtruCodeFromMinfinLetter)
                        .Where(x => !string.IsNullOrWhiteSpace(x)),
                    StringComparer.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Trims the code, then left-pads a purely numeric suffix after the last hyphen to eight
        /// digits. Example: X-123 becomes X-00000123. A suffix of eight or more characters, a
        /// non-digit suffix, a trailing hyphen or no hyphen leaves the trimmed code unchanged; null
        /// stays null and is dropped later.
        /// </summary>
        private static string NormalizeKtruCodeFromMinfinLetter(string ktruCode) {
            var normalizedCode = ktruCode?.Trim();
            var separatorIndex = normalizedCode?.LastIndexOf('-') ?? -1;
            if(separatorIndex < 0 || separatorIndex == normalizedCode.Length - 1) {
                return normalizedCode;
            }

            var suffix = normalizedCode.Substring(separatorIndex + 1);
            if(suffix.Length >= 8 || !suffix.All(char.IsDigit)) {
                return normalizedCode;
            }

            return normalizedCode.Substring(0, separatorIndex + 1) + suffix.PadLeft(8, '0');
        }

        /// <summary>
        /// Clears the matched codes, the comments and both flags, so a _3500ОИ result that the
        /// rules reject shows as not under the decree.
        /// </summary>
        private static void ResetCheckResultProperties(OrderedDecreeKtruCheckResult checkResult) {
            checkResult.CheckResult.MatchedCodes = new List<MatchedCode>();
            checkResult.CheckResult.MatchedComments = new List<MatchedComment>();
            checkResult.CheckResult.SpecialCase3500 = false;
            checkResult.CheckResult.UnderDecree = false;
        }

        private void FilterCustomComments(OrderedDecreeKtruCheckResult checkResult) {
            checkResult.CheckResult.MatchedComments = checkResult.CheckResult.MatchedComments
                .Where(x => x.Comment.Type != DecreeCodeCommentType.Custom).ToList();
        }

        /// <summary>
        /// Per-result snapshot of the source codes, built by Create3500OiKtruContext; the Process
        /// methods only read it.
        /// </summary>
        private class Decree3500OiKtruContext {
            public string SourceOriginalOkpdCode { get; set; }
            public List<string> Okpd2Classifiers { get; set; }
            public IReadOnlyList<string> ClassifierCodesUnderDecree { get; set; }
            public bool OriginalCodeUnderDecree { get; set; }
            public bool KtruCodeIsListedInMinfinLetter { get; set; }
            public string SelectedOkpdCode { get; set; }

            /// <summary>
            /// False for a KTRU whose only OKPD2 information is its original code, which sends
            /// ProcessDecrees down the no-classifier branch.
            /// </summary>
            public bool HasClassifiers => Okpd2Classifiers.Count > 0;
            public bool HasSelectedOkpdCode => !string.IsNullOrWhiteSpace(SelectedOkpdCode);
            public bool SelectedOkpdCodeIsSourceOriginal => string.Equals(SelectedOkpdCode, SourceOriginalOkpdCode, StringComparison.Ordinal);

            public bool SelectedOkpdCodeBelongsToSource {
                get {
                    return DecreeCheckerService.GetOkpdCodeWithParents(SelectedOkpdCode)
                        .Any(code => string.Equals(code, SourceOriginalOkpdCode, StringComparison.Ordinal) ||
                                     Okpd2Classifiers.Contains(code));
                }
            }
        }
        #endregion
    }
}
