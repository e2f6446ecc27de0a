namespace Costs.Decree.Постановления.НацРежимЗапрет
{
    /// <summary>
    /// Раздел перечня, к которому относится позиция.
    /// </summary>
    public enum Section
    {
        None = 0,
        Section_5 = 5,
    }

    /// <summary>
    /// Where a rule stands in the decree; no rule is given a section, so Section stays None.
    /// </summary>
    public class NationalDecreeBansCheckRulePointer
    {
        public Section Section { get; set; }
    }

    public partial class NationalDecreeBansCheckRule
    {
        /// <summary>
        /// The exceptions the rule allows, as one set of flags (the same value as Exceptions).
        /// </summary>
        public NationalDecreeBansCheckRuleException Exception => Exceptions;

        public NationalDecreeBansCheckRulePointer Pointer { get; set; } = new NationalDecreeBansCheckRulePointer();
    }
}
