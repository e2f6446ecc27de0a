/*
 * Describes one drug in NMCK calculations as a plain data object with no behaviour of its own. It
 * groups identifying codes, names, form and dosage, certificate, manufacturer, packaging and
 * classification data, and NMCKDrugsItemDto embeds it as DrugInfo. Several values come in two
 * variants, a plain one and one with a Grls suffix, kept side by side.
 */
using System;
using System.Collections.Generic;

namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    public class NMCKDrugInfoDto
    {
        public string NMCKDrugItemId { get; set; }
        
        public string MnnDrugCode { get; set; }
        
        public string MnnExternalCode { get; set; }
        
        public string TnDrugCode { get; set; }
        
        public string TnExternalCode { get; set; }
        
        public string MnnName { get; set; }
        
        public string MnnNameGrls { get; set; }
        
        public string InventedName { get; set; }
        
        public string InventedNameAggregated { get; set; }
        
        public bool IsZNVLP { get; set; }
        
        public bool IsNarcotic { get; set; }
        
        public bool IsRadiopharmaceutical { get; set; }
        
        public string DrugForm { get; set; }
        
        public string DrugFormGrls { get; set; }
        
        /// <summary>
        /// DosageValue, PrimaryPackagingQuantity and SecondaryPackagingQuantity are value types
        /// that read as zero when unset, so a zero cannot be told apart from an absent value.
        /// </summary>
        public decimal DosageValue { get; set; }
        
        public string CertificateNumber { get; set; }
        
        public string CertificateOwner { get; set; }
        
        public string ManufacturerName { get; set; }
        
        public string ManufacturerCountry { get; set; }
        
        public string PrimaryPackagingName { get; set; }
        
        public decimal PrimaryPackagingQuantity { get; set; }
        
        public int SecondaryPackagingQuantity { get; set; }
        
        public string DosageFullForm { get; set; }
        
        public string DosageFullFormGrls { get; set; }
        
        public string Completeness { get; set; }
        
        public DateTimeOffset? CertificateUpdateDate { get; set; }
        
        /// <summary>
        /// CertificateUpdateDate may be null, but StartDate is a non-nullable DateTime and falls
        /// back to DateTime.MinValue when it is not supplied.
        /// </summary>
        public DateTime StartDate { get; set; }
        
        public NMCKDrugsOkeiItemDto  Okei { get; set; }
        
        /// <summary>
        /// The candidate groups and the chosen group are separate properties. Nothing here ties
        /// SelectedInterchangeableDrugsGroup to an entry of this list or to UseInterchangeDrugs.
        /// </summary>
        public List<InterchangeableDrugsGroupDto> interchangeableDrugsGroups { get; set; }
        
        public InterchangeableDrugsGroupDto SelectedInterchangeableDrugsGroup { get; set; }
        
        public bool UseInterchangeDrugs { get; set; }
        
        public string OkpdName { get; set; }
        
        public string OkpdCode { get; set; }
        
        public List<ATXDto> ATX { get; set; }
        
        public FTGDto FTG { get; set; }
        
        public bool Actual { get; set; }
    }
}
