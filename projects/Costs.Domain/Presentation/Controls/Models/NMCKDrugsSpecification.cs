/*
 * One drug contract specification line. It holds its order, source and source identifiers, a
 * selection flag, and nullable pricing inputs: VAT, wholesale addition, package quantity, dosage
 * unit amount and count. Contract details sit under the EisSpec_ prefix. Every numeric field is
 * nullable, so readers must handle null. It matches NMCKDrugsExcludedSpecification except that it
 * has EisSpec_ExecutionDate in place of EisSpec_SupplyDate and has no Reason.
 */
using System;

namespace Costs.Presentation.Controls.Models
{
    public class NMCKDrugsSpecification
    {
        public int? Order { get; set; }
        /// <summary>
        /// The enum defines only the values 1 and 2, so a default-constructed line reports 0, which
        /// is neither source.
        /// </summary>
        public NMCKDrugsSpecificationSourceEnum SpecificationSource { get; set; }
        /// <summary>
        /// The two identifiers sit side by side with the source. The class does not check that the
        /// one matching the source is filled.
        /// </summary>
        public long? ContractsRegistryContractId { get; set; }
        public string EisSpecificationSupplyId { get; set; }
        /// <summary>
        /// A bool, so a new line starts unselected (false).
        /// </summary>
        public bool IsSelected { get; set; }
        public decimal? ValueAddedTax { get; set; }
        public decimal? WholesaleAddition { get; set; }
        public decimal? PackageQuantity { get; set; }
        public decimal? DosageUnitAmount { get; set; }
        public decimal? Count { get; set; }                 // Количество

        public string EisSpec_OkeiCode { get; set; }
        public string EisSpec_OkeiName { get; set; }
        public decimal? EisSpec_ContractPrice { get; set; }
        public string EisSpec_ContractRegNum { get; set; }
        public string EisSpec_ContractNumber { get; set; }
        public string EisSpec_SupplierName { get; set; }    
        public string EisSpec_MnnName { get; set; }
        public string EisSpec_TnName { get; set; }
        public string EisSpec_DrugForm { get; set; }
        public string EisSpec_DosageFullForm { get; set; }
        public string EisSpec_SmpSupplier { get; set; }
        public string EisSpec_ContractPlacing { get; set; }
        public DateTimeOffset? EisSpec_SignDate { get; set; }
        public DateTimeOffset? EisSpec_LastPayDocPublishDate { get; set; }
        public DateTimeOffset? EisSpec_ExecutionDate { get; set; }
        public DateTimeOffset? EisSpec_ExecutionEndDate { get; set; }
        public bool EisSpec_IsPriceFromExecution { get; set; }
        public string EisSpec_SupplierEmail { get; set; }
        public string EisSpec_SupplierPhone { get; set; }
        public string EisSpec_Manufacturer { get; set; }

    }
}
