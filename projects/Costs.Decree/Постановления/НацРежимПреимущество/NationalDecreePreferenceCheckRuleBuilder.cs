/*
 * Fluent wrapper around one rule: WithGenericComments forwards to the rule and returns the builder
 * for chaining, and Rule() hands back the same wrapped instance, so later calls on the builder
 * still change it.
 */
namespace Costs.Decree.Постановления.НацРежимПреимущество
{
    public class NationalDecreePreferenceCheckRuleBuilder
    {
        private readonly NationalDecreePreferenceCheckRule _rule;


        public NationalDecreePreferenceCheckRuleBuilder(NationalDecreePreferenceCheckRule rule)
        {
            _rule = rule;
        }

        /// <summary>
        /// Возвращает готовое правило из заготовки.
        /// </summary>
        public NationalDecreePreferenceCheckRule Rule()
        {
            return _rule;
        }

        /// <summary>
        /// Добавляет общие комментарии для указанных кодов
        /// </summary>
        public NationalDecreePreferenceCheckRuleBuilder WithGenericComments(params string[] genericComments)
        {
            _rule.WithGenericComments(genericComments);

            return this;
        }
    }
}
