/*
 * Describes one piece of an overdue period: its dates, applied key rate and charged penalty, with
 * day counts filled in after construction.
 */
using System;

namespace Costs.Presentation.Forms.РасчетПеней.Calculator
{
    public class ПениCalculationDateRange
    {
        public ПениCalculationDateRange()
        {
            
        }

        public ПениCalculationDateRange(DateTime from, DateTime to, CentralBankKeyRate keyRate)
        {
            FromDate = from;
            ToDate = to;
            UsedKeyRate = keyRate;
        }

        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        
        public int DaysInRange { get; set; }
        
        /// <summary>
        /// Year length used as the divisor, or -1 when the fixed divisor of 300 applies.
        /// </summary>
        public int DaysInYear { get; set; }
        public CentralBankKeyRate UsedKeyRate { get; set; }
        public decimal Penalties { get; set; }
    }
}
