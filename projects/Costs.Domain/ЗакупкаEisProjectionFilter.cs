/*
 * Record of projection criteria with value equality; ЗакупкаIds is compared through the sequence
 * object's own Equals, which for collections means by reference.
 */
using System.Collections.Generic;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{
    public record ЗакупкаEisProjectionFilter
    {
        public int ЗаказчикId;
        public Закон? Закон;
        public int? FirstYear, LastYear;
        public bool? ЗаключенКонтракт;
        public bool? ЕстьИзвещение;

        public IEnumerable<int> ЗакупкаIds;
    }
}
