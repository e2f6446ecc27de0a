/*
 * A mutable property bag for one drug, with no logic of its own. It holds MNN and trade-name
 * codes, names with separate GRLS variants, three regulatory flags, form, dosage, certificate,
 * manufacturer and packaging data. Its Okei property holds a NMCKDrugsOkeiItem. The list
 * properties have no initializer, so they stay null until a caller assigns them, and readers must
 * check for null before iterating.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Costs.Presentation.Controls.Models
{
    public class NMCKDrugInfo
    {
        public string NMCKDrugItemId { get; set; }
        public string MnnDrugCode { get; set; }
        public string MnnExternalCode { get; set; }
        public string TnDrugCode { get; set; }
        public string TnExternalCode { get; set; }
        public string MnnName { get; set; }
        public string MnnNameGrls { get; set; }
        public string InventedName { get; set; }
        public bool IsZNVLP { get; set; }
        public bool IsNarcotic { get; set; }
        public bool IsRadiopharmaceutical { get; set; }
        public string DrugForm { get; set; }
        public string DrugFormGrls { get; set; }
        /// <summary>
        /// This is a non-nullable decimal, so an unset dosage reads as 0 and cannot be told apart
        /// from a real zero dosage.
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
        /// <summary>
        /// Nullable, so an unknown update date stays null instead of taking the DateTimeOffset
        /// default.
        /// </summary>
        public DateTimeOffset? CertificateUpdateDate { get; set; }
        public NMCKDrugsOkeiItem Okei { get; set; }
        public List<string> InterchangeDrugs { get; set; }
        public List<string> InterchangeDrugsMnnCodes { get; set; }
        public List<string> InterchangeDrugsBarcodes { get; set; }
        public List<string> BarcodeAggregated { get; set; }
        /// <summary>
        /// Nothing in this class ties the flag to the interchange lists, so the flag can be true
        /// while those lists are still null.
        /// </summary>
        public bool UseInterchangeDrugs { get; set; }
    }
}
