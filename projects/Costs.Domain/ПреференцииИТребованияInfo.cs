/*
 * Defines plain data holders that describe preferences, requirements and restrictions for a
 * procurement. All of them derive from one empty abstract base, so they can be handled together as
 * PreferenceOrRequirementInfo. ПреференцииИТребованияCommonInfo carries the shared descriptive
 * settings, with properties matching PreferenceBinding's and the same default MaxCommentLength of
 * 2000.
 */
using Costs.Domain.Закупки;
using Costs.Domain.НпаПоСтатье14;
using System;
using System.Collections.Generic;

namespace Costs.Domain
{
    public class PreferenceInfo : PreferenceOrRequirementInfo
    {
        public Преференции Преференция { get; set; }
        public int? Value { get; set; }
        public string StringValue { get; set; }
    }

    /// <summary>
    /// Has no members; it serves only as the common type of the info classes here.
    /// </summary>
    public abstract class PreferenceOrRequirementInfo
    {

    }

    public class RequirementInfo : PreferenceOrRequirementInfo
    {
        public Требования Требование { get; set; }
        public List<Требования> NestedТребование { get; set; }
        public string Content { get; set; }
        [Obsolete("Больше не поддерживается")]
        public decimal? ReqValue { get; set; }
        public override string ToString()
        {
            // Interpolating a null Требование yields an empty string rather than throwing.
            return $"{Требование}";
        }
    }
    public class RestrictionsInfo : PreferenceOrRequirementInfo
    {
        public Ограничения Ограничение { get; set; }
        public string Content { get; set; }
    }

    public class RestrictionsState14Info : RestrictionsInfo
    {
        /// <summary>
        /// Adds a structured list of НпаПоСтатье14Base items alongside the inherited text Content.
        /// </summary>
        public List<НпаПоСтатье14Base> StructuredContent { get; set; }
    }

    public class ПреференцииИТребованияCommonInfo
    {
        public string Description { get; set; }
        public int MaxCommentLength { get; set; } = 2000;
        /// <summary>
        /// Короткое пояснение для просмотра на PDF формах
        /// </summary>
        public string CompactDescription { get; set; }
        /// <summary>
        /// Ссылка на более подробное пояснение к требованию
        /// </summary>
        public string Link { get; set; }
        /// <summary>
        /// Требуется числовое значение
        /// </summary>
        [Obsolete("Больше не поддерживается")]
        public bool NeedReqValue { get; set; }
        public DateTime? ДатаПубликацииFrom { get; set; }
        public DateTime? ДатаПубликацииBefore { get; set; }
    }
}
