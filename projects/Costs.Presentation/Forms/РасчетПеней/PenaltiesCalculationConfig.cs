/*
 * Holds the key-rate list and an info link string for penalty calculation. Both default to empty
 * values rather than null.
 */
using Costs.Presentation.Forms.РасчетПеней.Calculator;
using System.Collections.Generic;

namespace Costs.Presentation.Forms.РасчетПеней
{
    public class PenaltiesCalculationConfig
    {
        public IReadOnlyList<CentralBankKeyRate> KeyRates { get; set; } = new CentralBankKeyRate[0];
        public string CentralBankKeyRatesInfoLink { get; set; } = "";
    }
}
