/*
 * Has the same ceiling-price fields as NMCKDrugsCeilingPrice, plus an NMCKDrugItemId string that
 * shares its name with the key in NMCKDrugInfo. The two classes have no common base type. A field
 * added to one must be added to the other by hand, and copying between them goes property by
 * property. MaxPrice still reads as 0 when unset.
 */
using System;

namespace Costs.Presentation.Controls.Models
{
    public class NMCKDrugsMaxCeilingPrice
    {
        public string NMCKDrugItemId { get; set; }

        public string MnnName { get; set; }

        public string TnName { get; set; }

        public string FormDosagePackageInfo { get; set; }

        public string Owner { get; set; }

        public int ConsumerPackageCount { get; set; }

        public decimal? DosageCount { get; set; }

        public decimal? ConsumerTotal { get; set; }

        public decimal MaxPrice { get; set; }

        public bool IsPrimaryPackagePrice { get; set; }

        public string CertificateNumber { get; set; }

        public DateTimeOffset? PriceRegistrationDate { get; set; }

        public string PriceRegistrationDecisionNumber { get; set; }

        public string KlpCode { get; set; }

        public string Barcode { get; set; }

        public string ATX { get; set; }

        public string ExclusionDate { get; set; }

        public bool IsMalformed { get; set; }

        public bool FoundInGo { get; set; }
    }
}
