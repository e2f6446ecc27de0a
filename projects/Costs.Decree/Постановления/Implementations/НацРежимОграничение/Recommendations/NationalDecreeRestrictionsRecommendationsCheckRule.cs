/*
 * A recommendation rule with eight section texts. Their setters are private, so only the With
 * methods change them, and each call overwrites the earlier value. ToRuleResult copies the current
 * texts into a new result object. After that, calling With on the rule does not change a result
 * already produced.
 */
namespace Costs.Decree.Постановления.Implementations.НацРежимОграничение.Recommendations
{
    public class NationalDecreeRestrictionsRecommendationsCheckRule
    {
        public string CustomersSection { get; private set; }

        public string PurchasesSection { get; private set; }

        public string ConditionsOfUseSection { get; private set; }

        public string FormationOfLotsSection { get; private set; }

        public string GroundsForNonUseSection { get; private set; }

        public string OriginCountrySection { get; private set; }

        public string ApplicationProcedureSection { get; private set; }

        public string ApplicationFeaturesSection { get; private set; }

        /// <summary>
        /// These With methods return void. Chained calls go through the builder, which forwards to
        /// them.
        /// </summary>
        public void WithCustomerSections(string text)
        {
            CustomersSection = text;
        }

        public void WithPurchasesSection(string text)
        {
            PurchasesSection = text;
        }

        public void WithConditionsOfUseSection(string text)
        {
            ConditionsOfUseSection = text;
        }

        public void WithFormationOfLotsSection(string text)
        {
            FormationOfLotsSection = text;
        }

        public void WithGroundsForNonUseSection(string text)
        {
            GroundsForNonUseSection = text;
        }

        public void WithOriginCountrySection(string text)
        {
            OriginCountrySection = text;
        }

        public void WithApplicationProcedureSection(string text)
        {
            ApplicationProcedureSection = text;
        }

        public void WithApplicationFeaturesSection(string text)
        {
            ApplicationFeaturesSection = text;
        }

        /// <summary>
        /// Every call builds a new object. Sections never set stay null in the result.
        /// </summary>
        public NationalDecreeRestrictionsRecommendationsResult ToRuleResult()
        {
            return new NationalDecreeRestrictionsRecommendationsResult
            {
                CustomersSection = this.CustomersSection,
                PurchasesSection = this.PurchasesSection,
                ConditionsOfUseSection = this.ConditionsOfUseSection,
                FormationOfLotsSection = this.FormationOfLotsSection,
                GroundsForNonUseSection = this.GroundsForNonUseSection,
                OriginCountrySection = this.OriginCountrySection,
                ApplicationProcedureSection = this.ApplicationProcedureSection,
                ApplicationFeaturesSection = this.ApplicationFeaturesSection
            };
        }
    }
}
