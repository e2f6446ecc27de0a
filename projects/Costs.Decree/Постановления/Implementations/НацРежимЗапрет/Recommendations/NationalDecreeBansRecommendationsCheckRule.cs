/*
 * Holds recommendation texts for a set of codes and turns them into a result object. The section
 * properties have private setters and change only through the With methods, which the builder in
 * this folder chains. ToRuleResult then copies the eight sections into a fresh result.
 */
using System.Collections.Generic;
using Costs.Decree.Постановления.Interfaces;

namespace Costs.Decree.Постановления.Implementations.НацРежимЗапрет.Recommendations
{
    public class NationalDecreeBansRecommendationsCheckRule : IDecreeCheckKtruRule, IDecreeCheckOkpdRule
    {
        public string? CustomersSection { get; private set; }
        public string? PurchasesSection { get; private set; }
        public string? ConditionsOfUseSection { get; private set; }
        public string? FormationOfLotsSection { get; private set; }
        public string? GroundsForNonUseSection { get; private set; }
        public string? OriginCountrySection { get; private set; }
        public string? ApplicationProcedureSection { get; private set; }
        public string? ApplicationFeaturesSection { get; private set; }
        /// <summary>
        /// Defaults to an empty list so readers need no null check; the list constructor swaps in
        /// the caller's list reference, so later changes to that list show here.
        /// </summary>
        public IReadOnlyList<string> IncludedCodes { get; private set; } = new List<string>();
        /// <summary>
        /// Nothing in this class assigns ExcludedCodes or NkmiSpecifications after initialization,
        /// so both stay empty lists.
        /// </summary>
        public IReadOnlyList<string> ExcludedCodes { get; private set; } = new List<string>();
        public IReadOnlyList<string> NkmiSpecifications { get; private set; } = new List<string>();

        /// <summary>
        /// Leaves IncludedCodes as the empty default.
        /// </summary>
        public NationalDecreeBansRecommendationsCheckRule() { }
        public NationalDecreeBansRecommendationsCheckRule(List<string> codes)
        {
            IncludedCodes = codes;
        }

        /// <summary>
        /// Each With method overwrites the earlier value, so calling one twice keeps only the last
        /// text.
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
        /// Copies only the eight sections; the code lists are not carried over, and each call
        /// returns a separate object.
        /// </summary>
        public NationalDecreeBansRecommendationsResult ToRuleResult()
        {
            return new NationalDecreeBansRecommendationsResult()
            {
                ApplicationFeaturesSection = ApplicationFeaturesSection,
                ApplicationProcedureSection = ApplicationProcedureSection,
                ConditionsOfUseSection = ConditionsOfUseSection,
                CustomersSection = CustomersSection,
                FormationOfLotsSection = FormationOfLotsSection,
                GroundsForNonUseSection = GroundsForNonUseSection,
                OriginCountrySection = OriginCountrySection,
                PurchasesSection = PurchasesSection
            };
        }
    }
}
