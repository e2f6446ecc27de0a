/*
 * Holds a contract registry number, a message and a list of strings that starts empty, never null.
 */
using System.Collections.Generic;

namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
    public class ImportКонтракта223ErrorInfo
    {
        public string ContractRegNum { get; set; }
        public string Message { get; set; }
        public List<string> NotOkContractPerformance223Infos { get; set; } = new List<string>();
    }
}
