/*
 * A plain carrier for eight recommendation section texts, filled by the rule's ToRuleResult.
 * Unlike the rule, its setters are public, so any holder can change it after creation.
 */
namespace Costs.Decree.Постановления.Implementations.НацРежимОграничение.Recommendations
{
    public class NationalDecreeRestrictionsRecommendationsResult
    {
        public string CustomersSection { get; set; }

        public string PurchasesSection { get; set; }

        public string ConditionsOfUseSection { get; set; }

        public string FormationOfLotsSection { get; set; }

        public string GroundsForNonUseSection { get; set; }

        public string OriginCountrySection { get; set; }

        public string ApplicationProcedureSection { get; set; }

        public string ApplicationFeaturesSection { get; set; }
    }
}
