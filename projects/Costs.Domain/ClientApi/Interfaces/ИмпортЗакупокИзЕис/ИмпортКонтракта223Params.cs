/*
 * Job id and the list of error infos for importing 223-ФЗ contracts.
 */
using System.Collections.Generic;

namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
    public class ИмпортКонтракта223Params
    {
        public string JobId { get; set; }
        
        public List<ImportКонтракта223ErrorInfo> ErrorInfos { get; set; }
    }
}
