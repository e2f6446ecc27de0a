/*
 * One contract stage from sqlЭтапы. ResultComposer groups these by ЗакупкаId and matches them on
 * SID, StartDate and EndDate.
 */
using System;

namespace Costs.Server.Core.BackendServices.Аналитики.ПоПоставкамИОплатам
{
    class ЭтапRow
    {
        public int ЗакупкаId { get; set; }
        public long? SID { get; set; }
        public string? НаименованиеЭтапа { get; set; }

        public virtual DateTime? StartDate { get; set; }
        public virtual DateTime? EndDate { get; set; }
    }
}
