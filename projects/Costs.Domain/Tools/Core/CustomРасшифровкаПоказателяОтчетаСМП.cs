/*
 * Holds one indicator's purchase records and their total; a null list becomes an empty one, giving
 * a sum of 0. Сумма is computed once in the constructor, so later list changes do not update it.
 */
using System.Collections.Generic;
using System.Linq;
using static Costs.Tools.Core.ПоказательОтчетаСМП;

namespace Costs.Tools.Core
{
    public class CustomРасшифровкаПоказателяОтчетаСМП
    {
        public decimal Сумма { get; set; }
        public IList<CustomОтчетСМПЗакупкаDto> Dtos { get; private set; }

        public CustomРасшифровкаПоказателяОтчетаСМП(IList<CustomОтчетСМПЗакупкаDto> dtos, ПоказательОтчетаСМП показатель)
        {
            Dtos = dtos ?? new List<CustomОтчетСМПЗакупкаDto>();
            Сумма = Dtos.Sum(x => x.GetСуммаПоПоказателю(показатель));
        }
    }
}
