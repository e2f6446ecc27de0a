/*
 * One supply record. It holds supplier and customer regions with their codes, contact email,
 * contract number and sign date, drug names, form and manufacturer, and nullable price inputs.
 * NMCKDrugsPropositionId is a string key, while NMCKDrugsProposition reaches a supply through its
 * DrugsSupply property.
 */
using System;

namespace Costs.Presentation.Controls.Models
{
    public class NMCKDrugsSupply
    {
        public string NMCKDrugsPropositionId { get; set; }
        public string SupplyId { get; set; }
        public string SupplierName { get; set; }
        public string OkeiName { get; set; }
        public string OkeiCode { get; set; }
        public string SupplierRegion { get; set; }
        public string CustomerRegion { get; set; }
        public string SupplierRegionCode { get; set; }
        public string CustomerRegionCode { get; set; }
        public string Email { get; set; }
        public string ContractRegNum { get; set; }
        public DateTimeOffset? ContractSignDate { get; set; }
        public string MnnName { get; set; }
        public string TnName { get; set; }
        public string DrugForm { get; set; }
        public string DosageFullForm { get; set; }
        public string Manufacturer { get; set; }
        public decimal? ContractPrice { get; set; }
        public decimal? ValueAddedTax { get; set; }
        public decimal? WholesaleAddition { get; set; }
        public decimal? PackageQuantity { get; set; }
        public decimal? DosageUnitAmount { get; set; }
        public bool IsPriceFromExecution { get; set; }
        public string SmpSupplier { get; set; }
        /// <summary>
        /// Nullable, so a supply with no known procurement method holds null rather than the first
        /// enum member.
        /// </summary>
        public СпособЗакупки? ContractPlacingEnum { get; set; }
        public decimal? IncreasePriceRatioCoeff { get; set; }            // Коэффициент повышения цены
        /// <summary>
        /// A second price coefficient kept apart from IncreasePriceRatioCoeff. Both are nullable,
        /// and nothing here combines them.
        /// </summary>
        public decimal? IncreasePricePeriodRatioCoeff { get; set; }
    }
}
