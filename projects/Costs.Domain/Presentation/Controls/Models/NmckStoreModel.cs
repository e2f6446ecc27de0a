using System;
using System.Collections.Generic;

namespace Costs.Presentation.Controls.Models
{
    /// <summary>
    /// Market-analysis price calculation handed over by the web tools (written from its callers:
    /// WebFrameModelResponse, the web presenters and the purchase-from-NMCK providers).
    /// </summary>
    public class NmckStoreModel
    {
        public NMCKCalculation Calculation { get; set; }
    }

    /// <summary>
    /// Procurement preparation with its price calculation, handed over by the web tools.
    /// </summary>
    public class NmckOrderStoreModel
    {
        public ProcurementPreparationFullDto ProcurementPreparation { get; set; }
        public NMCKCalculation NmckCalculation { get; set; }
    }

    public class NMCKCalculation
    {
        public string Id { get; set; }
        public string CalculationName { get; set; }
        public AggregationFunc AggregationFunc { get; set; }
        public DateTimeOffset Created { get; set; }
        public List<NMCKItem> NmckItems { get; set; } = new List<NMCKItem>();
    }

    public class NMCKItem
    {
        public int Order { get; set; }
        public string Name { get; set; }
        public string Okpd { get; set; }
        public decimal? Count { get; set; }
        public NMCKOkeiItem Okei { get; set; }
        public long? ProcurementPreparationPositionId { get; set; }
        public List<NMCKProposition> Propositions { get; set; } = new List<NMCKProposition>();
    }

    public class NMCKOkeiItem
    {
        public string Name { get; set; }
        public string Code { get; set; }
    }

    public class NMCKProposition
    {
        public NMCKSupply Supply { get; set; }
    }

    public class NMCKSupply
    {
        public string SupplyId { get; set; }
        public string RegNumber { get; set; }
        public decimal? Price { get; set; }
        public decimal? IncreasePriceRatioCoeff { get; set; }
        public decimal? IncreasePricePeriodRatioCoeff { get; set; }
    }
}
