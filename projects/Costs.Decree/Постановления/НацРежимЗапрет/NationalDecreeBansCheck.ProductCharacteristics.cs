using System;

namespace Costs.Decree.Постановления.НацРежимЗапрет
{
    public partial class NationalDecreeBansCheck
    {
        /// <summary>
        /// True when the rule's exceptions satisfy the given test, i.e. the product's purpose or
        /// characteristics put the item outside the rule.
        /// </summary>
        private static bool IsIgnoreRuleOnPurposeByProductCharacteristics(
            NationalDecreeBansCheckRuleException exception,
            Func<NationalDecreeBansCheckRuleException, bool> isIgnored)
        {
            return isIgnored(exception);
        }
    }
}
