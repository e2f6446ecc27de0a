namespace Costs.Decree.Постановления.НацРежимЗапрет
{
    /// <summary>
    /// The rule a result came from, and the mark left when the check waives the rule for the item.
    /// </summary>
    public partial class NationalDecreeBansCheckRuleResult
    {
        public NationalDecreeBansCheckRule Rule { get; set; }

        /// <summary>
        /// Set when the rule does not apply to the item after all; Reason says why.
        /// </summary>
        public bool IsIgnoreCheck { get; set; }

        public string Reason { get; set; }
    }
}
