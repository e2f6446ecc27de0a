using System.Collections.Generic;

namespace Costs.Tools.Core
{
    /// <summary>
    /// Pairs a display text with the contracts of that type for showing to the user.
    /// </summary>
    public class ContractInfo
    {
        /// <summary>
        /// Тип контракта. Содержит текст, который нужно вывести пользователю.
        /// </summary>
        public string ContractType { get; set; }

        /// <summary>
        /// Список конкретных контрактов по заданному типу.
        /// </summary>
        public IEnumerable<CustomОтчетСМПЗакупкаDto> Contracts { get; set; }
    }
}
