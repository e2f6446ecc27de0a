/*
 * Container of purchase DTOs plus a map from each ПоказательОтчетаСМП223 to an integer list; both
 * start empty rather than null.
 */
using System.Collections.Generic;
using Costs.Domain;

namespace Costs.Tools.Core
{
    public class CustomОтчетСМП223AllData
    {
        public IList<CustomОтчетСМП223ЗакупкаDto> AllDetailDtos { get; set; } = new List<CustomОтчетСМП223ЗакупкаDto>();

        public Dictionary<ПоказательОтчетаСМП223, IList<int>> Расшифровка { get; set; } =
            new Dictionary<ПоказательОтчетаСМП223, IList<int>>();
    }
}
