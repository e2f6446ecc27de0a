/*
 * Input for the single-code check: one code matched against each rule.
 */
using Costs.Decree.Постановления.Implementations.НацРежимЗапрет.OriginCountryComments;

namespace Costs.Decree.Постановления.НацРежимЗапрет
{
    public class NationalDecreeBansOkpdCheckRequest : INationalDecreeBanSpecificationsCheckRequest
    {
        public string Code { get; set; }
        public bool IgnoreCheck { get; set; }
        public string? SpecificationComment { get; set; }
        /// <summary>
        /// Unless true, the origin-country comments check returns null.
        /// </summary>
        public bool AllSpecificationSelected { get; set; }
    }
}
