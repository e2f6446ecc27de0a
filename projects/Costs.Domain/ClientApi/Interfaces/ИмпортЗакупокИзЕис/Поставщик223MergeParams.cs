/*
 * Input for a supplier merge: job id, contract registry number and the contract XML.
 */
using System.Xml.Linq;

namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
    public class Поставщик223MergeParams
    {
        public string JobId { get; set; }

        public string ContractRegNum { get; set; }

        public XDocument Контракт { get; set; }
    }
}
