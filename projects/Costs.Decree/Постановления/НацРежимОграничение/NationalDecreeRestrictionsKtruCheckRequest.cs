/*
 * Carries the codes, comment and flags that a KTRU-based restriction check takes as input, typed
 * through INationalDecreeRestrictionSpecificationsCheckRequest.
 */
using System.Collections.Generic;
using Costs.Decree.Постановления.Implementations.НацРежимОграничение.OriginCountryComments;

namespace Costs.Decree.Постановления.НацРежимОграничение
{
    public class NationalDecreeRestrictionsKtruCheckRequest : INationalDecreeRestrictionSpecificationsCheckRequest
    {
        public string KtruCode { get; set; }
        public string OriginalCode { get; set; }
        /// <summary>
        /// Unlike the result type's collections, these lists have no initializer and stay null
        /// unless set.
        /// </summary>
        public List<string> ClassifierCodes { get; set; }
        public List<string> Nkmis { get; set; }
        public bool IgnoreCheck { get; set; }
        public string SpecificationComment { get; set; }
        public string SpecifiedOkpd2Code { get; set; }
        public bool AllSpecificationSelected { get; set; }
    }
}
