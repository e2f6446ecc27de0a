/*
 * Holds a code and a flag for an ESKLP-based check.
 */
namespace Costs.Decree.Постановления.НацРежимОграничение
{
    public class NationalDecreeRestrictionsEsklpCheckRequest
    {
        public string Code { get; set; }
        public bool IsZnvlp { get; set; }
    }
}
