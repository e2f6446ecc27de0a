using System.Collections.Generic;
using System.Xml.Linq;

namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
    public class Исполнение223MergeParams
    {
        public string JobId { get; set; }

        /// <summary>
        /// The one registry number applies to every document in Исполнения.
        /// </summary>
        public string ContractRegNum { get; set; }

        /// <summary>
        /// Может их быть несколько. В одном и том же запросе
        /// </summary>
        public List<XDocument> Исполнения { get; set; }
    }
}
