/*
 * Supplies the key rates the calculator sorts and checks; empty by default.
 */
using System.Collections.Generic;

namespace Costs.Presentation.Forms.РасчетПеней.Calculator
{
    public class ПениCalculatorOptions
    {
        public IReadOnlyList<CentralBankKeyRate> KeyRates { get; set; }=new CentralBankKeyRate[]{};
    }
}
