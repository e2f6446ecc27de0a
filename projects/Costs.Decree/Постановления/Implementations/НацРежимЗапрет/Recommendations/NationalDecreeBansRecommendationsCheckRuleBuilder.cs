/*
 * Wraps an existing rule and exposes chainable setters. Each setter forwards to the rule's
 * matching With method and returns the builder, so calls can be strung together. Rule() hands back
 * the same instance that was passed in.
 */
namespace Costs.Decree.Постановления.Implementations.НацРежимЗапрет.Recommendations
{
    public class NationalDecreeBansRecommendationsCheckRuleBuilder
    {
        private readonly NationalDecreeBansRecommendationsCheckRule _rule;
        /// <summary>
        /// The builder changes the passed rule in place, so the caller's reference sees every
        /// change even before Rule() is called.
        /// </summary>
        public NationalDecreeBansRecommendationsCheckRuleBuilder(NationalDecreeBansRecommendationsCheckRule rule)
        {
            _rule = rule;
        }

        /// <summary>
        /// The builder method is singular while the rule method it forwards to is
        /// WithCustomerSections.
        /// </summary>
        public NationalDecreeBansRecommendationsCheckRuleBuilder WithCustomerSection(string text)
        {
            _rule.WithCustomerSections(text);
            return this;
        }

        public NationalDecreeBansRecommendationsCheckRuleBuilder WithPurchasesSection(string text)
        {
            _rule.WithPurchasesSection(text);
            return this;
        }

        public NationalDecreeBansRecommendationsCheckRuleBuilder WithConditionsOfUseSection(string text)
        {
            _rule.WithConditionsOfUseSection(text);
            return this;
        }

        public NationalDecreeBansRecommendationsCheckRuleBuilder WithFormationOfLotsSection(string text)
        {
            _rule.WithFormationOfLotsSection(text);
            return this;
        }

        public NationalDecreeBansRecommendationsCheckRuleBuilder WithGroundsForNonUseSection(string text)
        {
            _rule.WithGroundsForNonUseSection(text);
            return this;
        }

        public NationalDecreeBansRecommendationsCheckRuleBuilder WithOriginCountrySection(string text)
        {
            _rule.WithOriginCountrySection(text);
            return this;
        }

        public NationalDecreeBansRecommendationsCheckRuleBuilder WithApplicationProcedureSection(string text)
        {
            _rule.WithApplicationProcedureSection(text);
            return this;
        } 

        public NationalDecreeBansRecommendationsCheckRuleBuilder WithApplicationFeaturesSection(string text)
        {
            _rule.WithApplicationFeaturesSection(text);
            return this;
        }

        /// <summary>
        /// Returns the wrapped instance itself; further With calls after this keep changing that
        /// same object.
        /// </summary>
        public NationalDecreeBansRecommendationsCheckRule Rule() => _rule;
    }
}
