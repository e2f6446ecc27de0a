/*
 * Describes one drug by Name, SmnnCode, a Barcodes list and a decimal Rate; instances sit in an
 * item's Drugs list.
 */
using System.Collections.Generic;

namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    public class InterchangeableDrugDto
    {
        public string Name { get; set; }

        public string SmnnCode { get; set; }

        /// <summary>
        /// Starts null, since no list is created here; callers must assign one before adding.
        /// </summary>
        public List<string> Barcodes { get; set; }

        public decimal Rate { get; set; }
    }
}
