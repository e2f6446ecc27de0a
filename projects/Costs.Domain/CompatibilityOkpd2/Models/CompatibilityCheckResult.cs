using System.Collections.Generic;
using System.Linq;
using Costs.CompatibilityOkpd2.Extensions;
using Costs.Decree.Models;

namespace Costs.CompatibilityOkpd2.Models
{
    public class CompatibilityCheckResult<TOriginalSpec>
    {
        /// <summary>
        /// Corresponds to Приложение №2
        /// </summary>
        public List<SpecWithCheckResults<TOriginalSpec>> SpecsWithCheckResults { get; set; }
        /// <summary>
        /// Corresponds to вложение car1 Анализ позиций Спецификации 2 Новый алгоритм
        /// </summary>
        public List<SpecsGroup<TOriginalSpec>> SpecsGroupedByCheckResultsAndCalculationType { get; set; }
        /// <summary>
        /// Corresponds to вложение car1 Анализ позиций Спецификации 1 Новый алгоритм
        /// </summary>
        public List<SpecsGroup<TOriginalSpec>> SpecsGroupedByCheckResults { get; set; }
        /// <summary>
        /// Corresponds to вложение car_2_Total Результат_Спецификация для отбора слов в тексты Новый алгоритм
        /// </summary>
        public List<CompatibleSpecsDecreesCombination<TOriginalSpec>> CompatibleSpecsCombinations { get; set; }
    }

    public class CompatibleSpecsDecreesCombination<TOriginalSpec>
    {
        public List<SpecWithCheckResults<TOriginalSpec>> Specs { get; set; }
        /// <summary>
        /// DecreeInfos must be sorted by CommentsCount, descending
        /// </summary>
        public List<DecreeInfo> DecreeInfoes { get; set; }
    }

    public class CompSpec<T>
    {
        public T Item { get; set; }
        /// <summary>
        /// ОКПД2 или КТРУ
        /// </summary>
        public string Code { get; set; }
        public CalculationType CalculationType { get; set; }
        /// <summary>
        /// Defaults to an empty array, so an unset value never needs a null check.
        /// </summary>
        public IReadOnlyList<UserAppliedDecision> UserAppliedDecisions { get; set; }
            = System.Array.Empty<UserAppliedDecision>();
    }

    public class NationalDecreeCheckResult
    {
        /// <summary>
        /// Only results with this flag open their own check-sheet row and count toward
        /// AppliedDecreesGroupKey.
        /// </summary>
        public bool IsNationalDecree { get; set; }
        /// <summary>
        /// null means not specified by user, 0 means specified by user (is the same as auto)
        /// </summary>
        public Decree.Models.Enums.UserAppliedDecisionEnum? UserAppliedDecision { get; set; }
        public CompoundDecreeCheckResult CheckResult { get; set; }
        public override string ToString()
        {
            return $"{UserAppliedDecision} - {CheckResult}";
        }
    }

    public class SpecsGroup<T>
    {
        public List<SpecWithCheckResults<T>> Specs { get; set; }
    }

    public class SpecWithCheckResultGroups<TOriginalSpec>
    {
        public SpecWithCheckResults<TOriginalSpec> Spec { get; set; }
        /// <summary>
        /// Дизъюнкция по списку, конъюнкция по каждому отдельному списку
        /// </summary>
        public List<List<CompoundDecreeCheckResult>> CheckResultGroups { get; set; }
    }

    /// <summary>
    /// A spec with its per-decree results; an empty result list marks a code no rule covers.
    /// </summary>
    public class SpecWithCheckResults<TOriginalSpec>
    {
        public CompSpec<TOriginalSpec> Spec { get; set; }
        public List<NationalDecreeCheckResult> NationalDecreeCheckResults { get; set; }
        /// <summary>
        /// Results with a user decision other than null or 0 are excluded. Example: Guids B and A
        /// give key "A_B" whatever their order.
        /// </summary>
        public string AppliedDecreesGroupKey => NationalDecreeCheckResults
            .Where(x => x.IsNationalDecree && (x.UserAppliedDecision == null || x.UserAppliedDecision == 0))
            .Select(x => x.CheckResult)
            .GetGroupKey();
    }

    public class UserAppliedDecision: IUserAppliedDecision
    {
        public Decree.Models.Enums.UserAppliedDecisionEnum AppliedDecision { get; set; }

        public Decree.КодПостановления Code { get; set; }
        public string CommentId { get; set; }
    }
}
