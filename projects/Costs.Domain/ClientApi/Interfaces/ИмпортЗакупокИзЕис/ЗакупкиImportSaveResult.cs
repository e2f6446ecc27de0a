using System.Collections.Generic;
using System.Linq;

namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
    public class ЗакупкиImportSaveResult
    {
        /// <summary>
        /// Если все операции сохранения закончились неудачно
        /// </summary>
        public bool Failed { get; set; }
        public string FailedReason { get; set; }
        
        /// <summary>
        /// Ошибки, которые не относятся ни к одной из загруженных закупок.
        /// Например:
        /// параметры поиска задачи неверны (не задан заказчик и т.п.),
        /// не авторизировался в ЕИС,
        /// неверные учетные данные
        /// и т.п.
        /// </summary>
        public List<string> AdditionalErrors { get; set; }
        /// <summary>
        /// Always returns a new list, which is empty when nothing is reported.
        /// </summary>
        public IList<string> GetAllErrorMessages() {
            var messages = new List<string>();
            // FailedReason is included only when Failed is set and the reason is not blank.
            if(Failed && !string.IsNullOrWhiteSpace(FailedReason)) {
                messages.Add(FailedReason);
            }

            // AdditionalErrors may be null. Its entries follow the failure reason in their stored
            // order.
            if(AdditionalErrors?.Any() ?? false) {
                messages.AddRange(AdditionalErrors);
            }

            return messages;
        }

        public List<ЗакупкиImportSaveResultItem> Results { get; set; } = new List<ЗакупкиImportSaveResultItem>();
    }
}
