/*
 * Wraps a rule supplied by the caller and sets its sections through chained calls. Each method
 * forwards its text to the matching With method on that same rule and returns the builder. Calls
 * can therefore come in any order, and a later call for a section overrides an earlier one. Rule()
 * hands back the very instance passed in, not a copy.
 */
namespace Costs.Decree.Постановления.Implementations.НацРежимПреимущество.Recommendations
{
    public class NationalDecreePreferenceRecommendationsCheckRuleBuilder
    {
        /// <summary>
        /// Shared with whoever created the builder, so every change made here is visible through
        /// their reference at once.
        /// </summary>
        private readonly NationalDecreePreferenceRecommendationsCheckRule _rule;

        /// <summary>
        /// The rule is stored as given, with no null check; with null, the first With call throws
        /// NullReferenceException.
        /// </summary>
        public NationalDecreePreferenceRecommendationsCheckRuleBuilder(NationalDecreePreferenceRecommendationsCheckRule rule)
        {
            _rule = rule;
        }

        /// <summary>
        /// Forwards to WithCustomerSections on the rule and returns this builder for chaining.
        /// </summary>
        public NationalDecreePreferenceRecommendationsCheckRuleBuilder WithCustomerSection(string text)
        {
            _rule.WithCustomerSections(text);
            return this;
        }

        public NationalDecreePreferenceRecommendationsCheckRuleBuilder WithPurchasesSection(string text)
        {
            _rule.WithPurchasesSection(text);
            return this;
        }

        public NationalDecreePreferenceRecommendationsCheckRuleBuilder WithConditionsOfUseSection(string text)
        {
            _rule.WithConditionsOfUseSection(text);
            return this;
        }

        public NationalDecreePreferenceRecommendationsCheckRuleBuilder WithFormationOfLotsSection(string text)
        {
            _rule.WithFormationOfLotsSection(text);
            return this;
        }

        public NationalDecreePreferenceRecommendationsCheckRuleBuilder WithGroundsForNonUseSection(string text)
        {
            _rule.WithGroundsForNonUseSection(text);
            return this;
        }

        public NationalDecreePreferenceRecommendationsCheckRuleBuilder WithOriginCountrySection(string text)
        {
            _rule.WithOriginCountrySection(text);
            return this;
        }

        public NationalDecreePreferenceRecommendationsCheckRuleBuilder WithApplicationProcedureSection(string text)
        {
            _rule.WithApplicationProcedureSection(text);
            return this;
        }

        public NationalDecreePreferenceRecommendationsCheckRuleBuilder WithApplicationFeaturesSection(string text)
        {
            _rule.WithApplicationFeaturesSection(text);
            return this;
        }

        public NationalDecreePreferenceRecommendationsCheckRuleBuilder WithCountryOfOriginSpecification(string text)
        {
            _rule.WithCountryOfOriginSpecification(text);
            return this;
        }

        /// <summary>
        /// Can be called at any point; calling ToRuleResult on what it returns captures only the
        /// sections set so far.
        /// </summary>
        public NationalDecreePreferenceRecommendationsCheckRule Rule()
        {
            return _rule;
        }
    }
}
