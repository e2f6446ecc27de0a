/*
 * Carries a specification line from EIS, the other source a specification can point at. When an
 * NMCKDrugsSpecificationDto has source FromEis, its extension accessors read ContractPrice,
 * ContractRegNum, OkeiCode and OkeiName from this object.
 */
using System;

namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    public class NMCKDrugsEisSpecDto
    {
        public long? Id { get; set; }
        
        public int? Order { get; set; }

        public string SupplyId { get; set; }

        /// <summary>
        /// Unlike the contracts registry DTO, the unit code and name are settable here, so each row
        /// carries whatever unit it was filled with.
        /// </summary>
        public string OkeiCode { get; set; }

        public string OkeiName { get; set; }

        public string SupplierName { get; set; }

        /// <summary>
        /// This is what the specification's ContractPrice extension returns for EIS rows; a null
        /// here gives a null there.
        /// </summary>
        public decimal? ContractPrice { get; set; }

        public string ContractRegNum { get; set; }

        public string ContractNumber { get; set; }

        /// <summary>
        /// МНН препарата
        /// </summary>
        public string MnnName { get; set; }

        /// <summary>
        /// Торговое наименование лекарственного препарата
        /// </summary>
        public string TnName { get; set; }

        /// <summary>
        /// Лекарственная форма
        /// </summary>
        public string DrugForm { get; set; }

        /// <summary>
        /// Полное наименование лекарственной формы вместе с дозировкой препарата
        /// </summary>
        public string DosageFullForm { get; set; }
        
        /// <summary>
        /// СМП
        /// </summary>
        public string SmpSupplier { get; set; }

        public DateTimeOffset? SignDate { get; set; }

        public DateTimeOffset? SupplyDate { get; set; }

        public DateTimeOffset? ExecutionEndDate { get; set; }

        public DateTimeOffset? LastPayDocPublishDate { get; set; }

        public ContractStage ContractStage { get; set; }

        public bool IsPriceFromExecution { get; set; }

        public string PrimaryPackageName { get; set; }

        /// <summary>
        /// These package quantities are nullable. The specification's PackageQuantity extension
        /// does not read them; it uses the specification's own PackageQuantity.
        /// </summary>
        public decimal? PrimaryPackageQuantity { get; set; }

        public decimal? SecondaryPackageQuantity { get; set; }

        public string ContractPlacing { get; set; }
    }
}
