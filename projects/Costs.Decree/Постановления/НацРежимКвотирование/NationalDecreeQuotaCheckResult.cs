using Costs.Decree.Постановления.Interfaces;
using System.Collections.Generic;

namespace Costs.Decree.Постановления.НацРежимКвотирование
{
    /// <summary>
    /// Результат проверки по национальному режиму квотирования.
    /// </summary>
    public class NationalDecreeQuotaCheckResult
    {
        /// <summary>
        /// Попадает ли проверяемый код в режим.
        /// </summary>
        public bool UnderDecree { get; set; }

        /// <summary>
        /// Информация о правиле в режиме.
        /// </summary>
        public IDecreeCheckInfo DecreeInfo { get; set; }

        /// <summary>
        /// Результаты отдельных проверок по справочникам и ОКПД2.
        /// </summary>
        public IReadOnlyCollection<NationalDecreeQuotaCheckRuleResult> RuleResults { get; set; } = new List<NationalDecreeQuotaCheckRuleResult>();
    }
}
