/*
 * Holds the single ceiling price row stored as MaxCeilingPrice on an NMCK item. Its members mirror
 * NMCKDrugsCeilingPriceDto exactly, but the two are distinct types with no conversion between them
 * here.
 */
using System;

namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    public class NMCKDrugsMaxCeilingPriceDto
    {
        public string Id { get; set; }
        
        public string Mnn { get; set; }

        public string Tn { get; set; }

        public decimal MaxPrice { get; set; }

        public int ConsumerPackageCount { get; set; }

        /// <summary>
        /// DosageCount and ConsumerTotal can be missing, while MaxPrice and UnitPrice default to
        /// zero.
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
