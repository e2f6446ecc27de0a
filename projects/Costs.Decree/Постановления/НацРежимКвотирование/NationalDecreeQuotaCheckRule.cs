/*
 * Holds a national-regime quota rule: the included ОКПД 2 codes plus a quota percent, a product
 * name and an ordinal number. A builder wraps an existing rule and sets those three values through
 * chained calls. The rule then turns them into a result record naming the code that matched.
 */
using System.Collections.Generic;
using Costs.Decree.Постановления.Interfaces;

namespace Costs.Decree.Постановления.НацРежимКвотирование
{
    public class NationalDecreeQuotaCheckRule : IDecreeCheckOkpdRule
    {
        public IReadOnlyList<string> IncludedCodes { get; } = new List<string>();
        /// <summary>
        /// Only the initializer assigns this list, so it stays empty for every rule.
        /// </summary>
        public IReadOnlyList<string> ExcludedCodes { get; } = new List<string>();

        public int Quota { get; private set; }
        public string ProductName { get; private set; }
        public string OrdinalNumber { get; private set; }

        public NationalDecreeQuotaCheckRule(List<string> codes)
        {
            // Keeps the caller's list itself, so later changes to that list show up in
            // IncludedCodes.
            IncludedCodes = codes;
        }

        public void WithQuota(int quota) => Quota = quota;

        public void WithProductName(string productName) => ProductName = productName;

        public void WithOrdinalNumber(string ordinalNumber) => OrdinalNumber = ordinalNumber;

        public NationalDecreeQuotaCheckRuleResult ToRuleCheckResult(string matchedByCode)
        {
            return new NationalDecreeQuotaCheckRuleResult
            {
                MatchedByCode = matchedByCode,
                Quota = Quota,
                Comment = $"{Quota}%: {ProductName}",
                OrdinalNumber = OrdinalNumber,
                ProductName = ProductName
            };
        }
    }

    public class NationalDecreeQuotaCheckRuleBuilder
    {
        private readonly NationalDecreeQuotaCheckRule _rule;

        /// <summary>
        /// The builder changes the rule passed in, not a copy. Rule returns that same instance, and
        /// the setters may be called in any order.
        /// </summary>
        public NationalDecreeQuotaCheckRuleBuilder(NationalDecreeQuotaCheckRule rule)
        {
            _rule = rule;
        }

        public NationalDecreeQuotaCheckRuleBuilder WithQuota(int quota)
        {
            _rule.WithQuota(quota);
            return this;
        }

        public NationalDecreeQuotaCheckRuleBuilder WithProductName(string productName)
        {
            _rule.WithProductName(productName);
            return this;
        }

        public NationalDecreeQuotaCheckRuleBuilder WithOrdinalNumber(string ordinalNumber)
        {
            _rule.WithOrdinalNumber(ordinalNumber);
            return this;
        }

        public NationalDecreeQuotaCheckRule Rule() => _rule;
    }

    public class NationalDecreeQuotaCheckRuleResult
    {
        public string MatchedByCode { get; set; }

        public int Quota { get; set; }

        public string Comment { get; set; }

        public string OrdinalNumber { get; set; }
        public string ProductName { get; set; }
    }
}
