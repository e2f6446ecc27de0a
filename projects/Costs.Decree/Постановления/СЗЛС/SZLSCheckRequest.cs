namespace Costs.Decree.Постановления.СЗЛС
{
    /// <summary>
    /// Request for the medicines-list check, keyed only by the drug's MnnName.
    /// </summary>
    public class SZLSCheckRequest
    {
        /// <summary>
        /// МНН проверяемого препарата.
        /// </summary>
        public string MnnName { get; set; }
    }
}
