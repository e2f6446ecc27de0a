/*
 * A fluent wrapper around a rule supplied through the constructor. Each With method forwards to
 * the rule's matching method and returns the builder, so calls can be chained. Rule hands back
 * that same instance, not a copy, so later builder calls still change a rule already obtained from
 * it.
 */
namespace Costs.Decree.Постановления.Implementations.НацРежимОграничение.Recommendations
{
    public class NationalDecreeRestrictionsRecommendationsCheckRuleBuilder
    {
        /// <summary>
        /// Not checked for null. A null rule makes the first With call throw
        /// NullReferenceException.
        /// </summary>
        private readonly NationalDecreeRestrictionsRecommendationsCheckRule _rule;

        public NationalDecreeRestrictionsRecommendationsCheckRuleBuilder(NationalDecreeRestrictionsRecommendationsCheckRule rule)
        {
            _rule = rule;
        }

        /// <summary>
        /// Forwards to the rule's WithCustomerSections method. Calling it again replaces the text,
        /// and the last call wins.
        /// </summary>
        public NationalDecreeRestrictionsRecommendationsCheckRuleBuilder WithCustomerSection(string text)
        {
            _rule.WithCustomerSections(text);
            return this;
        }

        public NationalDecreeRestrictionsRecommendationsCheckRuleBuilder WithPurchasesSection(string text)
        {
            _rule.WithPurchasesSection(text);
            return this;
        }

        public NationalDecreeRestrictionsRecommendationsCheckRuleBuilder WithConditionsOfUseSection(string text)
        {
            _rule.WithConditionsOfUseSection(text);
            return this;
        }

        public NationalDecreeRestrictionsRecommendationsCheckRuleBuilder WithFormationOfLotsSection(string text)
        {
            _rule.WithFormationOfLotsSection(text);
            return this;
        }

        public NationalDecreeRestrictionsRecommendationsCheckRuleBuilder WithGroundsForNonUseSection(string text)
        {
            _rule.WithGroundsForNonUseSection(text);
            return this;
        }

        public NationalDecreeRestrictionsRecommendationsCheckRuleBuilder WithOriginCountrySection(string text)
        {
            _rule.WithOriginCountrySection(text);
            return this;
        }

        public NationalDecreeRestrictionsRecommendationsCheckRuleBuilder WithApplicationProcedureSection(string text)
        {
            _rule.WithApplicationProcedureSection(text);
            return this;
        }

        public NationalDecreeRestrictionsRecommendationsCheckRuleBuilder WithApplicationFeaturesSection(string text)
        {
            _rule.WithApplicationFeaturesSection(text);
            return this;
        }

        /// <summary>
        /// The order of the With calls does not matter, except that repeated calls on one section
        /// keep the last text. Sections never set remain null.
        /// </summary>
        public NationalDecreeRestrictionsRecommendationsCheckRule Rule()
        {
            return _rule;
        }
    }
}
