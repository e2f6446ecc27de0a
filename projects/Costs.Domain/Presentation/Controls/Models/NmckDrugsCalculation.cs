/*
 * Stores one saved drug price calculation attached to a procurement preparation. It records
 * version number, timestamps, name, recalculation version, responsible person (at most 100
 * characters), its drug items and a soft-delete flag with time. NmckTotal has a private setter, so
 * it cannot be assigned from outside the class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Mirivex.Domain;

namespace Costs.Presentation.Controls.Models
{
    public class NmckDrugsCalculation
    {
        public long? VersionNumber { get; set; }
    
        public DateTimeOffset Created { get; set; }
    
        public DateTimeOffset Modified { get; set; }
    
        public string CalculationName { get; set; }
    
        public RecalculationVersion RecalculationVersion { get; set; }

        public decimal NmckTotal { get; private set; }
    
        [MaxLength(100)]
        public string ResponsiblePerson { get; set; }
    
        public ICollection<NMCKDrugsItem> Items { get; set; }
    
        public long? ProcurementPreparationId { get; set; }
    
        public ProcurementPreparationEntity ProcurementPreparation { get; set; }

        public bool IsDeleted { get; set; }

        public DateTimeOffset? DeletedAt { get; set; }
    }
}
