/*
 * Reports the progress and outcome of a purchase loading job. The success count, fault flags and
 * error list are not stored; each is derived from CompletedResult on every read.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
    public class ЗагрузкаЗакупокJobReport
    {
        public bool Completed { get; set; }

        public string JobId { get; set; }
        public int PercentCompleted { get; set; }

        /// <summary>
        /// Количество закупок, запрошенных к загрузке
        /// </summary>
        public int RequestedCount { get; set; }
        public int ЗаказчикId { get; set; }
        
        /// <summary>
        /// Число успешно загруженных закупок
        /// </summary>
        public int SuccessfullySavedCount {
            // Returns 0 when there is no result, when the whole save failed, or when Results is
            // null. Otherwise it counts items with Failed false, so 10 items with 3 failed give 7.
            get {
                if (CompletedResult == null)
                {
                    return 0;
                }

                if (CompletedResult.Failed)
                {
                    return 0;
                }

                var results = CompletedResult.Results;
                if (results == null)
                {
                    return 0;
                }

                return results.Where(x => !x.Failed).Count();
            }
        }
        public bool Faulted {
            get {
                return this.CompletedResult?.Failed ?? false;
            }
        }
        public string FaultedReason {
            get {
                return CompletedResult?.FailedReason;
            }
        }

        /// <summary>
        /// Starts as a fresh result that has not failed, so Faulted is false and
        /// SuccessfullySavedCount is 0 until the job replaces it.
        /// </summary>
        public ЗакупкиImportSaveResult CompletedResult { get; set; } = new ЗакупкиImportSaveResult();
        
        public IEnumerable<string> ImportErrors {
            get {
                // Errors appear only after Completed is set, even if CompletedResult already holds
                // messages.
                if (Completed && CompletedResult != null)
                {
                    return CompletedResult.GetAllErrorMessages();
                }

                return Enumerable.Empty<string>();
            }
        }
    }
}
