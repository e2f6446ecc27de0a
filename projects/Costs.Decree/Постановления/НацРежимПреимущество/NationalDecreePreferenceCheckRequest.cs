/*
 * Three request shapes for a preference check. Each one carries the code to test together with the
 * results of a bans check and a restrictions check, so those checks produce their results before a
 * request is built. The ОКПД2, ЕСКЛП and КТРУ variants differ only in the code data and the extra
 * flags they carry.
 */
using System.Collections.Generic;
using Costs.Decree.Models;
using Costs.Decree.Постановления.Interfaces;
using Costs.Decree.Постановления.НацРежимЗапрет;
using Costs.Decree.Постановления.НацРежимОграничение;

namespace Costs.Decree.Постановления.НацРежимПреимущество
{
    public class NationalDecreePreferenceOkpdCheckRequest
    {
        public string Code { get; set; }

        public NationalDecreeBansCheckResult BansCheckResult { get; set; }

        public NationalDecreeRestrictionsCheckResult RestrictionsCheckResult { get; set; }

        public bool CheckOnlyInList { get; set; }

        public string RestrictionCheckSpecification { get; set; }
    }

    public class NationalDecreePreferenceEsklpCheckRequest
    {
        public string Code { get; set; }

        public NationalDecreeBansCheckResult BansCheckResult { get; set; }

        public NationalDecreeRestrictionsCheckResult RestrictionsCheckResult { get; set; }

        public bool CheckOnlyInList { get; set; }

        /// <summary>
        /// IsZnvlp and IsSzls appear only on the Esklp variant and default to false when left
        /// unset.
        /// </summary>
        public bool IsZnvlp{get;set;}

        public bool IsSzls { get; set; }

        public string RestrictionCheckSpecification { get; set; }
    }

    public class NationalDecreePreferenceKtruCheckRequest
    {
        public string OriginalCode { get; set; }

        /// <summary>
        /// ClassifierCodes and Nkmis can hold several entries for one OriginalCode. They have no
        /// initializer, so they stay null unless a caller assigns them.
        /// </summary>
        public List<string> ClassifierCodes { get; set; }

        public List<string> Nkmis { get; set; }

        public NationalDecreeBansCheckResult BansCheckResult { get; set; }

        public NationalDecreeRestrictionsCheckResult RestrictionsCheckResult { get; set; }

        public bool CheckOnlyInList { get; set; }

        public string RestrictionCheckSpecification { get; set; }

        /// <summary>
        /// This is kept apart from OriginalCode, so a KTRU request can also name an explicit Okpd2
        /// code.
        /// </summary>
        public string SpecifiedOkpd2Code { get; set; }
    }
}
