using System;
using Costs.Domain.Закупки;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms.ПланЗакупок223List
{
    /// <summary>
    /// The 223 plan picked in the list (the first selected row; null when none is selected),
    /// the 223 counterpart of TenderPlanEventArgs.
    /// </summary>
    public class PurchasePlan223EventArgs : EventArgs
    {
        public PurchasePlan223DTO PurchasePlan223DTO { get; set; }

        public PurchasePlan223EventArgs(PurchasePlan223DTO purchasePlan223DTO)
        {
            PurchasePlan223DTO = purchasePlan223DTO;
        }
    }
}
