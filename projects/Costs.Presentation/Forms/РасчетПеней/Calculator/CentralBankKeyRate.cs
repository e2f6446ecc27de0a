/*
 * Holds one central bank key rate in percent and the inclusive date span it covers; ToString
 * prints span and rate.
 */
using System;

namespace Costs.Presentation.Forms.РасчетПеней.Calculator
{
    public class CentralBankKeyRate
    {
        public decimal RatePercents { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }

        public override string ToString()
        {
            return $"{FromDate:dd.MM.yyyy}-{ToDate:dd.MM.yyyy} {RatePercents}";
        }
    }
}
