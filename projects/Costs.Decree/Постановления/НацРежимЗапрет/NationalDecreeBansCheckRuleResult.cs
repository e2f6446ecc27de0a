using Costs.Decree.Постановления.Implementations.НацРежимСовместимость;
using System.Collections.Generic;

namespace Costs.Decree.Постановления.НацРежимЗапрет
{
    /// <summary>
    /// One rule match together with the texts to show beside it.
    /// </summary>
    public partial class NationalDecreeBansCheckRuleResult
    {
        public string MatchedByCode { get; set; }
        public string MatchedForCode { get; set; }
        public string DecreeOkpd2Code { get; set; }
        /// <summary>
        /// Starts empty rather than null, so readers can enumerate it without a null check unless a
        /// caller assigns null through the public setter.
        /// </summary>
        public List<string> MatchedByNkmi { get; set; } = new List<string>();
        public MatchedCodeType MatchedCodeType { get; set; }
        public string SpecificationComment { get; set; } //комментарии требованию на страну происхождения товара из спецификации
        public string NkmiSpecificationComment { get; set; } //комментарии требованию на страну происхождения товара из спецификации для Нкми
        public string SpecialComment { get; set; } //спец. комментарии к требованию в спецификации п.3
        public string NoNewFeaturesComment { get; set; } //информационного комментария к требованию в спецификации
        /// <summary>
        /// Same as MatchedByNkmi: starts empty, not null.
        /// </summary>
        public List<string> ExceptionsComments { get; set; } = new List<string>();
        public NationalDecreeCompatibilityCheckRuleGroups CompatibilityGroup { get; set; }

        //Внешний № из порталов РТС, Сбербанк и т.д.
        public string OrdinalNumber { get; set; }

        //Наименование для показа на сайте (помимо окпд2 кода)
        public string ProductName { get; set; }
    }
}
