/*
 * Status of a purchase search job: the completion and fault flags, stage, percent done, the
 * correspondences found and any errors.
 */
using System.Collections.Generic;

namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
    public class ПоискЗакупокResult
    {
        public bool Faulted { get; set; }
        public bool Completed { get; set; }

        public string JobId { get; set; }
        public JobStages Stage { get; set; }
        public int PercentCompleted { get; set; }

        public IList<ЗакупкаCorrespondence> ЗакупкаCorrespondences { get; set; }
        public IList<string> AdditionalErrors { get; set; }
        public string FaultedReason { get; set; }
    }
}
