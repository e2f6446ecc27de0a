/*
 * Carries the nine section texts out of a check rule. ToRuleResult fills every property, and the
 * public setters let callers change them afterwards without touching the rule.
 */
namespace Costs.Decree.Постановления.Implementations.НацРежимПреимущество.Recommendations
{
    public class NationalDecreePreferenceRecommendationsResult
    {
        public string CustomersSection            { get; set; }

        public string PurchasesSection            { get; set; }

        public string ConditionsOfUseSection      { get; set; }

        public string FormationOfLotsSection      { get; set; }

        public string GroundsForNonUseSection     { get; set; }

        public string OriginCountrySection        { get; set; }

        public string ApplicationProcedureSection { get; set; }

        public string ApplicationFeaturesSection  { get; set; }

        public string CountryOfOriginSpecification { get; set; }

        /// <summary>
        /// Every property stays null until it is assigned.
        /// </summary>
        public NationalDecreePreferenceRecommendationsResult()
        {
        }
    }
}
