/*
 * Stores one saved NMCK drug calculation: its name, timestamps, recalculation version, total and
 * priced items.
 */
using System;
using System.Collections.Generic;
using Costs.Presentation.Controls.Models;

namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    public class NMCKDrugsCalculation
    {
        /// <summary>
        /// Дата/время создания
        /// </summary>
        public DateTimeOffset Created { get; set; }

        /// <summary>
        /// Дата/время изменения
        /// </summary>
        public DateTimeOffset Modified { get; set; }

        public string CalculationName { get; set; }
        public RecalculationVersion RecalculationVersion { get; set; }
        /// <summary>
        /// NmckTotal is stored as given; nothing here sums Items to derive it.
        /// </summary>
        public decimal NmckTotal { get; set; }
        /// <summary>
        /// Starts as an empty list, so a new calculation can be filled without a null check.
        /// </summary>
        public IList<NMCKDrugsItemDto> Items { get; set; } = new List<NMCKDrugsItemDto>();
    }
}
