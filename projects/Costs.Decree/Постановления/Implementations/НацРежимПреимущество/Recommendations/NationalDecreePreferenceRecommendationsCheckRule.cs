/*
 * Holds nine free-text sections of a recommendations check and turns them into a result object.
 * Setters are private, so each section changes only through its own With method. ToRuleResult
 * copies all nine into a new NationalDecreePreferenceRecommendationsResult, and any section never
 * set stays null there. The builder in this namespace makes these With calls on a rule it is
 * handed.
 */
namespace Costs.Decree.Постановления.Implementations.НацРежимПреимущество.Recommendations
{
    public class NationalDecreePreferenceRecommendationsCheckRule
    {
        /// <summary>
        /// Null until WithCustomerSections assigns it, as with every section here.
        /// </summary>
        public string CustomersSection { get; private set; }

        public string PurchasesSection { get; private set; }

        public string ConditionsOfUseSection { get; private set; }

        public string FormationOfLotsSection { get; private set; }

        public string GroundsForNonUseSection { get; private set; }

        public string OriginCountrySection { get; private set; }

        public string ApplicationProcedureSection { get; private set; }

        public string ApplicationFeaturesSection { get; private set; }

        public string CountryOfOriginSpecification { get; private set; }

        /// <summary>
        /// Every section starts null, and nothing has to be set before ToRuleResult is called.
        /// </summary>
        public NationalDecreePreferenceRecommendationsCheckRule()
        {
        }        

        /// <summary>
        /// Each With method overwrites only its own section, so a second call replaces the first
        /// value and passing null clears it. The text is stored as given, with no check.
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

        public void WithCountryOfOriginSpecification(string text)
        {
            CountryOfOriginSpecification = text;
        }

        /// <summary>
        /// A fresh result is built on each call, so With calls made afterwards change the rule but
        /// not a result already returned. Two calls give two separate objects holding the same
        /// section values.
        /// </summary>
        public NationalDecreePreferenceRecommendationsResult ToRuleResult()
        {
            return new NationalDecreePreferenceRecommendationsResult()
            {
                CustomersSection          = this.CustomersSection,
                PurchasesSection          = this.PurchasesSection,
                ConditionsOfUseSection    = this.ConditionsOfUseSection,
                FormationOfLotsSection    = this.FormationOfLotsSection,
                GroundsForNonUseSection   = this.GroundsForNonUseSection,
                OriginCountrySection      = this.OriginCountrySection,
                ApplicationProcedureSection = this.ApplicationProcedureSection,
                ApplicationFeaturesSection = this.ApplicationFeaturesSection,
                CountryOfOriginSpecification = this.CountryOfOriginSpecification
            };
        }
    }
}
