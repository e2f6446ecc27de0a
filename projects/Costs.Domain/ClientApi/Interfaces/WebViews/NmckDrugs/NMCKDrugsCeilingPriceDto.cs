/*
 * Holds one registered ceiling price row for a drug. Its members match NMCKDrugsMaxCeilingPriceDto
 * one for one. NMCKDrugsItemDto keeps a list of these in CeilingPrices.
 */
using System;

namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    public class NMCKDrugsCeilingPriceDto
    {
        public string Id { get; set; }
        
        public string Mnn { get; set; }

        public string Tn { get; set; }

        public decimal MaxPrice { get; set; }

        public int ConsumerPackageCount { get; set; }

        /// <summary>
        /// DosageCount and ConsumerTotal may be null, while MaxPrice, UnitPrice and
        /// ConsumerPackageCount are value types that read as zero when unset.
        /// </summary>
        public decimal? DosageCount { get; set; }

        public decimal? ConsumerTotal { get; set; }

        public decimal UnitPrice { get; set; }

        public string FormDosagePackageInfo { get; set; }

        public string Owner { get; set; }

        public string CertificateNumber { get; set; }
        
        public DateTimeOffset? PriceRegistrationDate { get; set; }

        public string PriceRegistrationDecisionNumber { get; set; }

        public string KlpCode { get; set; }

        public string Barcode { get; set; }

        public bool FoundInGo { get; set; }
    }
}
