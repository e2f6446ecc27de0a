/*
 * One ceiling-price row for a drug. It holds names, owner, consumer package and dosage counts, the
 * maximum price, and a flag for whether that price is for the primary package. It also holds
 * registration details, codes and two status flags. MaxPrice is non-nullable, so an absent price
 * reads as 0. DosageCount and ConsumerTotal are nullable.
 */
using System;

namespace Costs.Presentation.Controls.Models
{
    public class NMCKDrugsCeilingPrice
    {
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
