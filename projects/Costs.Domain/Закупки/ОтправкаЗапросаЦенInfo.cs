/*
 * Gathers a Закупка, modification details and attached files into one object that can be passed as
 * a single value.
 */
using Costs.Domain.Закупки;
using System.Collections.Generic;

namespace Costs.Domain.Закупки
{
    public class ОтправкаЗапросаЦенInfo
    {
        public Закупка Закупка { get; set; }
        public bool IsModification { get; set; }
        public string ModificationReason { get; set; }
        public string ModificationVersionNumber { get; set; }
        /// <summary>
        /// Starts as an empty list so callers can add files without a null check.
        /// </summary>
        public List<ПрикрепленныйФайлВЗакупке> ПрикрепленныеФайлы { get; set; } = new List<ПрикрепленныйФайлВЗакупке>();

        /// <summary>
        /// Only Закупка is set here; the modification fields stay false or null until assigned.
        /// </summary>
        public ОтправкаЗапросаЦенInfo(Закупка закупка)
        {
            Закупка = закупка;
        }
    }
}
