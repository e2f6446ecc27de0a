/*
 * Input for the KTRU check, which tests the original code and each classifier code against the
 * rules, alongside the comment and flag that gate origin-country comments.
 */
using Costs.Decree.Постановления.Implementations.НацРежимЗапрет.OriginCountryComments;
using System.Collections.Generic;

namespace Costs.Decree.Постановления.НацРежимЗапрет
{
    public class NationalDecreeBansKtruCheckRequest : INationalDecreeBanSpecificationsCheckRequest
    {
        public string OriginalCode { get; set; }
        /// <summary>
        /// CheckKtru calls Any on this list, so it must be set; an empty list is fine.
        /// </summary>
        public List<string> ClassifierCodes { get; set; }
        public List<string>? Nkmis { get; set; }
        public bool IgnoreCheck { get; set; }
        public string? SpecificationComment { get; set; }
        public string? SpecifiedOkpd2Code { get; set; }
        public bool AllSpecificationSelected { get; set; }
    }
}
