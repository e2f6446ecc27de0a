using Newtonsoft.Json.Serialization;

namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    /// <summary>
    /// Stored calculation together with the rounding precision used for it.
    /// </summary>
    public class NmckDrugsStoreModel
    {
        public NMCKDrugsCalculation Calculation { get; set; }
        public int Accuracy { get; set; }

        /// <summary>
        /// Address of the calculation's justification report.
        /// </summary>
        public string ReportUrl { get; set; }
    }
}
