/*
 * Collects the SMP report's data: the full purchase list, one decimal total for the small-volume
 * line, and a map from report indicator to a list of integers. Both collections start empty rather
 * than null.
 */
using System.Collections.Generic;

namespace Costs.Tools.Core
{
    public class CustomОтчетСМПAllData
    {
        /// <summary>
        /// Список закупок полный
        /// </summary>
        public IList<CustomОтчетСМПЗакупкаDto> AllDetailDtos { get; set; } = new List<CustomОтчетСМПЗакупкаDto>();

        public decimal _2_3_МалыйОбъем { get; set; }

        public Dictionary<ПоказательОтчетаСМП, IList<int>> Расшифровка { get; set; } = new Dictionary<ПоказательОтчетаСМП, IList<int>>();
    }
}
