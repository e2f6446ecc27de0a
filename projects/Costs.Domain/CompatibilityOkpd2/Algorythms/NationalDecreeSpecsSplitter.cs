/*
 * Matches each spec's code against the decree checker service and splits the decrees that apply to
 * it into groups that can be used together. For each spec, CheckDecrees fetches the check results
 * and GetNationalDecreeCheckResults marks the ones under national-regime decrees. The specs are
 * then grouped by applied-decree key, by that key plus calculation type, and by shared compatible
 * decree sets. In those sets, the decree pairs 1013/1378, 614/980 and 878/468 are never placed
 * together. The ESKLP adapter is used only for codes that the helper recognises as ESKLP codes.
 */
using Costs.CompatibilityOkpd2.Extensions;
using Costs.CompatibilityOkpd2.Models;
using Costs.Decree;
using Costs.Decree.Models;
using Costs.Decree.Постановления;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Costs.Decree.Interfaces;

namespace Costs.CompatibilityOkpd2.Algorythms
{
    public partial class NationalDecreeSpecsSplitter : INationalDecreeSpecsSplitter
    {
        /// <summary>
        /// Used only for ESKLP codes, to ask whether the code is ZNVLP.
        /// </summary>
        private readonly IEsklpServiceAdapter _esklpServiceAdapter;
        /// <summary>
        /// Answers decree checks both for raw KTRU strings and for КодОкпд2 values.
        /// </summary>
        private readonly IDecreeCheckerServiceAsync _decreeCheckerService;

        public NationalDecreeSpecsSplitter(IEsklpServiceAdapter esklpServiceAdapter,
            IDecreeCheckerServiceAsync decreeCheckerService)
        {
            _esklpServiceAdapter = esklpServiceAdapter;
            _decreeCheckerService = decreeCheckerService;
        }

        /// <summary>
        /// Every returned grouping is built from the same specsWithCheckResults list, so the spec
        /// objects are shared across all of them.
        /// </summary>
        public async Task<CompatibilityCheckResult<TOriginalSpec>> CheckCompatibility<TOriginalSpec>(
            IList<CompSpec<TOriginalSpec>> specs, bool? nationalProj = default, CancellationToken ct = default)
        {
            // Must run first, because all three groupings below only read its result and make no
            // further service calls.
            var specsWithCheckResults = await GetSpecsWithCheckResults(specs, nationalProj, ct);
            var specsGroupedByCheckResultsAndCalculationType = GroupSpecsByCheckResultsAndCalculationType(specsWithCheckResults);
            var specsGroupedByCheckResults = GroupSpecsByCheckResults(specsWithCheckResults);
            var checkResult = GetCompatibleSpecsCombinations(specsWithCheckResults);
            return new CompatibilityCheckResult<TOriginalSpec>
            {
                CompatibleSpecsCombinations = checkResult,
                SpecsGroupedByCheckResultsAndCalculationType = specsGroupedByCheckResultsAndCalculationType,
                SpecsGroupedByCheckResults = specsGroupedByCheckResults,
                SpecsWithCheckResults = specsWithCheckResults
            };
        }

        /// <summary>
        /// Builds one combination for each distinct group key found across all specs. The
        /// combination's decrees come from the first group that has that key. Its specs are every
        /// spec with at least one group of that key. One spec can therefore appear in several
        /// combinations if its decrees were split.
        /// </summary>
        private List<CompatibleSpecsDecreesCombination<TOriginalSpec>> GetCompatibleSpecsCombinations<TOriginalSpec>(
            List<SpecWithCheckResults<TOriginalSpec>> specsWithCheckResults)
        {
            // Each spec gets one or more groups here, with conflicting decree pairs already
            // separated.
            var specsWithCheckResultGroups = GetSpecsWithCheckResultGroups(specsWithCheckResults);
            // The key list is materialised and deduplicated, so later Select calls see a fixed
            // order in which each key first appears.
            return specsWithCheckResultGroups
                .SelectMany(x => x.CheckResultGroups.Select(checkResults => checkResults.GetGroupKey()))
                .Distinct()
                .ToList()
                .Select(key =>
                    specsWithCheckResultGroups.SelectMany(x => x.CheckResultGroups).First(checkResults =>
                        checkResults.GetGroupKey() == key))
                .ToList()
                .Select(checkResults => new CompatibleSpecsDecreesCombination<TOriginalSpec>
                {
                    DecreeInfoes = checkResults.Select(x => x.DecreeInfo).ToList(),
                    Specs = specsWithCheckResultGroups
                        .Where(spec => spec.CheckResultGroups.Any(cr => cr.GetGroupKey() == checkResults.GetGroupKey()))
                        .Select(spec => spec.Spec)
                        .ToList()
                })
                .ToList();
        }

        private List<SpecWithCheckResultGroups<TOriginalSpec>> GetSpecsWithCheckResultGroups<TOriginalSpec>(
            List<SpecWithCheckResults<TOriginalSpec>> specsWithCheckResults)
        {
            return specsWithCheckResults.Select(GetSpecWithCheckResultGroups).ToList();
        }

        /// <summary>
        /// Keeps only national-regime results and starts with them as a single group. Each split
        /// doubles every group that holds both codes of a pair. Example: a spec under 1013, 1378,
        /// 614 and 980 yields [1378,614,980] and [1013,614,980] after the first split, then
        /// [1378,980], [1378,614], [1013,980] and [1013,614] after the second.
        /// </summary>
        private SpecWithCheckResultGroups<TOriginalSpec> GetSpecWithCheckResultGroups<TOriginalSpec>(
            SpecWithCheckResults<TOriginalSpec> spec)
        {
            var nationalDecreeCheckResultsGroups = new List<List<NationalDecreeCheckResult>>
            { spec.NationalDecreeCheckResults.Where(x => x.IsNationalDecree).ToList() };
            // The three pair splits run one after another, so a group can split up to three times,
            // giving at most eight groups.
            nationalDecreeCheckResultsGroups = РазделитьСписокКодов(nationalDecreeCheckResultsGroups, КодПостановления.Постановление1013, КодПостановления.Постановление1378);
            nationalDecreeCheckResultsGroups = РазделитьСписокКодов(nationalDecreeCheckResultsGroups, КодПостановления.Постановление614, КодПостановления.Постановление980);
            nationalDecreeCheckResultsGroups = РазделитьСписокКодов(nationalDecreeCheckResultsGroups, КодПостановления._878, КодПостановления.Постановление468);
            // Only CheckResult is kept per group, so IsNationalDecree and UserAppliedDecision are
            // dropped from the group data.
            return new SpecWithCheckResultGroups<TOriginalSpec>
            {
                Spec = spec,
                CheckResultGroups = nationalDecreeCheckResultsGroups
                    .Select(y => y.Select(z => z.CheckResult).ToList())
                    .ToList()
            };
        }


        /// <summary>
        /// Distinct on the anonymous type compares Type and the key by value, so each (calculation
        /// type, key) pair yields exactly one group.
        /// </summary>
        private List<SpecsGroup<TOriginalSpec>> GroupSpecsByCheckResultsAndCalculationType<TOriginalSpec>(
            List<SpecWithCheckResults<TOriginalSpec>> specsWithCheckResults)
        {
            var res = specsWithCheckResults
                .Select(x => new
                {
                    Type = x.Spec.CalculationType,
                    DecreesesGroupKey = x.AppliedDecreesGroupKey
                })
                .Distinct()
                .ToList();
            // Pairs with a non-blank key come first and blank or null keys come last, each keeping
            // its first-seen order.
            return res
                .Where(x => !string.IsNullOrWhiteSpace(x.DecreesesGroupKey))
                .Concat(res.Where(x => string.IsNullOrWhiteSpace(x.DecreesesGroupKey)))
                .ToList()
                .Select(key => new SpecsGroup<TOriginalSpec>
                {
                    Specs =
                        specsWithCheckResults
                            .Where(spec => spec.Spec.CalculationType == key.Type &&
                                           spec.AppliedDecreesGroupKey == key.DecreesesGroupKey)
                            .ToList()
                })
                .ToList();
        }

        /// <summary>
        /// Same idea as above but by key alone. Only the exact empty string is moved to the end, so
        /// a null key stays in the first part.
        /// </summary>
        private List<SpecsGroup<TOriginalSpec>> GroupSpecsByCheckResults<TOriginalSpec>(
            List<SpecWithCheckResults<TOriginalSpec>> specsWithCheckResults)
        {
            var foo = specsWithCheckResults
                .Select(x => x.AppliedDecreesGroupKey)
                .Distinct()
                .ToList();
            return foo
                .Where(x => x != "")
                .Concat(foo.Where(x => x == ""))
                .ToList()
                .Select(key => new SpecsGroup<TOriginalSpec>
                {
                    Specs =
                        specsWithCheckResults.Where(spec => spec.AppliedDecreesGroupKey == key).ToList()
                })
                .ToList();
        }

        /// <summary>
        /// Specs are checked one at a time in input order, with each service call awaited before
        /// the next begins. The output therefore lines up index by index with the input.
        /// </summary>
        private async Task<List<SpecWithCheckResults<T>>> GetSpecsWithCheckResults<T>(IList<CompSpec<T>> specs,
            bool? nationalProj, CancellationToken ct)
        {
            var result = new List<SpecWithCheckResults<T>>();
            foreach (var spec in specs)
            {
                var allCheckResults = await CheckDecrees(spec.Code, ct);
                var nationalDecreeCheckResults =
                    GetNationalDecreeCheckResults(allCheckResults, spec.UserAppliedDecisions, nationalProj);
                result.Add(new SpecWithCheckResults<T>
                {
                    Spec = spec,
                    NationalDecreeCheckResults = nationalDecreeCheckResults
                });
            }

            return result;
        }

        /// <summary>
        /// nationalProj affects only decree 980. When it is null or true, 980 counts as national
        /// like the rest of ВсеПостановленияПоНацРежиму; when it is explicitly false, 980 is not
        /// marked national. The user decision is the first one whose Code matches the decree code,
        /// or null if none matches.
        /// </summary>
        public List<NationalDecreeCheckResult> GetNationalDecreeCheckResults(
            IEnumerable<CompoundDecreeCheckResult> allCheckResults,
            IReadOnlyCollection<UserAppliedDecision> userAppliedDecisions,
            bool? nationalProj)
        {
            return allCheckResults
                .Select(x =>
                    new NationalDecreeCheckResult
                    {
                        IsNationalDecree = ВсеПостановленияПоНацРежиму.Contains(x.DecreeInfo.УсловныйКод)
                                           && (!nationalProj.HasValue || nationalProj.Value || x.DecreeInfo.УсловныйКод != КодПостановления.Постановление980),
                        CheckResult = x,
                        UserAppliedDecision = userAppliedDecisions.FirstOrDefault(y =>
                            y.Code == x.DecreeInfo.УсловныйКод)?.AppliedDecision
                    })
                .ToList();
        }

        /// <summary>
        /// Returns only results whose CheckResult.UnderDecree is set. KTRU results are wrapped in
        /// KtruCheckResult and all other results in CheckResult, so callers can tell which path
        /// produced them.
        /// </summary>
        public async Task<List<CompoundDecreeCheckResult>> CheckDecrees(string code, CancellationToken ct)
        {
            // A null code yields an empty list without any service call, so that spec simply gets
            // no decrees.
            if (code == null)
                return new List<CompoundDecreeCheckResult>();

            // The KTRU test comes before the ESKLP test, so a code matching both is handled only
            // as KTRU.
            if (Okpd2Helper.IsKtru(code))
            {
                return (await _decreeCheckerService.CheckDecrees(code, ct))
                    .Where(x => x.CheckResult.UnderDecree)
                    .Select(x => new CompoundDecreeCheckResult
                    {
                        KtruCheckResult = x.CheckResult
                    })
                    .ToList();
            }

            // For an ESKLP code only the text before the first '-' is checked as OKPD2, so "A-B"
            // is checked as "A".
            var okpd2Code = Okpd2Helper.IsEsklp(code) ? code.Split('-').First() : code;
            var checkResult = await _decreeCheckerService.CheckDecrees(new КодОкпд2(okpd2Code), ct);
            
            // The full ESKLP code, not the truncated one, is sent to IsZnvlp.
            if (Okpd2Helper.IsEsklp(code))
            {
                // One ZNVLP answer is applied to every result of this code.
                var isZnvlp = await _esklpServiceAdapter.IsZnvlp(code);
                foreach (var cr in checkResult)
                {
                    cr.CheckResult.IsEsklp = true;
                    cr.CheckResult.IsZnvlp = isZnvlp;
                }
                // Runs after the flags are set and before the UnderDecree filter, so any changes
                // it makes to decree 1289 affect what is returned.
                EsklpNotesChecker.AlterDecree1289(checkResult, isZnvlp);
            }

            return checkResult
                .Where(x => x.CheckResult.UnderDecree)
                .Select(x => new CompoundDecreeCheckResult
                {
                    CheckResult = x.CheckResult
                })
                .ToList();
        }

        /// <summary>
        /// Разделяем каждый список кодов на два подсписка, содержащих code1 и code2, если они есть одновременно в списке
        /// </summary>
        private List<List<NationalDecreeCheckResult>> РазделитьСписокКодов(
            List<List<NationalDecreeCheckResult>> checkResults, КодПостановления code1, КодПостановления code2)
        {
            // Each input group is split on its own and the pieces are flattened, so groups that
            // lack the pair pass through unchanged and in order.
            return checkResults.SelectMany(checkResultGroup => РазделитьСписокКодов(checkResultGroup, code1, code2)).ToList();
        }
        
        /// <summary>
        /// Разделяем список кодов на два подсписка, содержащих code1 и code2, если они есть одновременно в списке
        /// </summary>
        private List<List<NationalDecreeCheckResult>> РазделитьСписокКодов(List<NationalDecreeCheckResult> checkResults,
            КодПостановления code1, КодПостановления code2)
        {
            // A split happens only when both codes are present. The first piece drops every code1
            // result and the second drops every code2 result; all other results are copied into
            // both.
            if (checkResults.Any(x => x.CheckResult.DecreeInfo.УсловныйКод == code1) &&
                checkResults.Any(x => x.CheckResult.DecreeInfo.УсловныйКод == code2))
            {
                return new List<List<NationalDecreeCheckResult>>
                {
                    checkResults.Where(x => x.CheckResult.DecreeInfo.УсловныйКод != code1).ToList(),
                    checkResults.Where(x => x.CheckResult.DecreeInfo.УсловныйКод != code2).ToList()
                };
            }

            // With only one or neither code present, the same list instance is returned as the
            // only group.
            return new List<List<NationalDecreeCheckResult>>
            {
                checkResults
            };
        }
    }
}
