using Costs.Decree.Models;
using Costs.Domain.Interfaces;
using System.Collections.Generic;

namespace Costs.ПостановленияValidators.Standard.Models
{
    /// <summary>
    /// Результат провеки закупки
    /// </summary>
    public class PurchaseCheckResult
    {
        /// <summary>
        /// Спецификации которые не сопоставлены с правилом постановления
        /// </summary>
        public List<IСпецификацияДляПостановлений> NotMatchedSpecifications { get; set; }

        /// <summary>
        /// Спецификации, сопоставленные правилам постановления
        /// </summary>
        public List<SpecificationCheckResult> MatchedSpecifications { get; set; }
    }

    /// <summary>
    /// Результат проверки спецификации
    /// </summary>
    public class SpecificationCheckResult
    {
        /// <summary>
        /// Спецификация, сопоставленная правилам постановления
        /// </summary>
        public IСпецификацияДляПостановлений Specification { get; set; }

        /// <summary>
        /// На что именно сопоставлено постановление
        /// </summary>
        public MatchedCode MatchedCode { get; set; }
    }
}
