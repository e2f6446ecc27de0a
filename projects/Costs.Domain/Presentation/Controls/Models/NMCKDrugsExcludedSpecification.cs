/*
 * One drug contract specification line that was set aside, with a Reason text. Its other fields
 * match NMCKDrugsSpecification with two differences: it has EisSpec_SupplyDate and lacks
 * EisSpec_ExecutionDate. Copying between the two classes must therefore map each property and
 * handle those two dates separately. All pricing inputs are nullable.
 */
using System;

namespace Costs.Presentation.Controls.Models
{
    public class NMCKDrugsExcludedSpecification
    {
        /// <summary>
        /// A free-text explanation stored with the line. Nothing here requires it to be filled.
        /// </summary>
        public string Reason { get; set; }
        public int? Order { get; set; }
        /// <summary>
        /// The source enum's members start at 1, so an unassigned value is 0 and matches neither
        /// FromEis nor FromContractsRegistry.
        /// </summary>
        public NMCKDrugsSpecificationSourceEnum SpecificationSource { get; set; }
        public long? ContractsRegistryContractId { get; set; }
        public string EisSpecificationSupplyId { get; set; }
        public bool IsSelected { get; set; }
        public decimal? ValueAddedTax { get; set; }
        public decimal? WholesaleAddition { get; set; }
        public decimal? PackageQuantity { get; set; }
        public decimal? DosageUnitAmount { get; set; }
        public decimal? Count { get; set; }

        public string EisSpec_OkeiCode { get; set; }
        public string EisSpec_OkeiName { get; set; }
        public decimal? EisSpec_ContractPrice { get; set; }
        public string EisSpec_ContractRegNum { get; set; }
        public string EisSpec_ContractNumber { get; set; }
        public string EisSpec_MnnName { get; set; }        
        public string EisSpec_SupplierName { get; set; }
        public string EisSpec_TnName { get; set; }
        public string EisSpec_DrugForm { get; set; }
        public string EisSpec_DosageFullForm { get; set; }
        public string EisSpec_SmpSupplier { get; set; }
        public string EisSpec_ContractPlacing { get; set; }
        public DateTimeOffset? EisSpec_SignDate { get; set; }
        public DateTimeOffset? EisSpec_SupplyDate { get; set; }
        public DateTimeOffset? EisSpec_LastPayDocPublishDate { get; set; }
        public DateTimeOffset? EisSpec_ExecutionEndDate { get; set; }
        public bool EisSpec_IsPriceFromExecution { get; set; }
        public string EisSpec_SupplierEmail { get; set; }
        public string EisSpec_SupplierPhone { get; set; }
        public string EisSpec_Manufacturer { get; set; }

    }
}
