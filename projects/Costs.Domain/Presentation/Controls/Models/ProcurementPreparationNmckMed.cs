/*
 * Stores a medical-item price calculation and its items for a procurement preparation. It records
 * aggregation function, timestamps, totals, a soft-delete flag with time, and a flag for when the
 * item cannot be defined. NmckMedItems starts as an empty list, and each NMCKMedItem points back
 * to its calculation. IsTransient is marked NotMapped, so Entity Framework mapping leaves it out
 * of storage. NmckTotal has a private setter, so it cannot be assigned from outside the class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Costs.Presentation.Controls.Models
{
    public class NMCKMedCalculation
    {
        [NotMapped]
        public bool IsTransient { get; set; }
    
        public long? VersionNumber { get; set; }
    
        public AggregationFunc AggregationFunc { get; set; }
    
        public DateTimeOffset Created { get; set; }
    
        public DateTimeOffset Modified { get; set; }
    
        public decimal NmckTotal { get; private set; }
    
        public string CalculationName { get; set; }
    
        [MaxLength(100)]
        public string ResponsiblePerson { get; set; }
        
        public long? ProcurementPreparationId { get; set; }
    
        public ProcurementPreparationEntity ProcurementPreparation { get; set; }
    
        public bool IsDeleted { get; set; }
    
        public DateTimeOffset? DeletedAt { get; set; }

        // Признак невозможности определить ТРУ
        public bool IsImpossibleToDefineTRU { get; set; }
    
        public decimal NMCEMaxContractValue { get; set; }
    
        public virtual ICollection<NMCKMedItem> NmckMedItems { get; set; } = new List<NMCKMedItem>();
    }
    
    public class NMCKMedItem
    {
        #region Поля имеющиеся во вьюшке отчета
        public int Order { get; set; }
        public string Name { get; set; }
        public string Okpd { get; set; }
        public string Nkmi { get; set; }
        public decimal? Count { get; set; }
        public int? VatRate { get; set; }

        public bool ManualInput { get; set; }
        #endregion Поля имеющиеся во вьюшке отчета

        public bool IsTemplate { get; set; }
        /// <summary>
        /// Ties the item to a procurement preparation position by id only. No navigation property
        /// to the position is declared here.
        /// </summary>
        public long? ProcurementPreparationPositionId { get; set; }
        
        // Рекомендуемый НДС
        public decimal? RecommendedVat { get; set; }

        public virtual NMCKMedCalculation NMCKMedCalculation { get; set; }
    }
}
