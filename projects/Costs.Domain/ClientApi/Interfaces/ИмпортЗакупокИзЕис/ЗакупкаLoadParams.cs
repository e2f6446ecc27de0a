/*
 * Parameters for loading purchases: import guids, the parts to import, the WithLkInfo flag, the
 * job id and a grid filter.
 */
using System.Collections.Generic;
using Costs.Domain;

namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
    public class ЗакупкаLoadParams
    {
        public IList<string> ImportGuids { get; set; }

        public PurchasePart PartsToImport;

        public bool WithLkInfo { get; set; }

        public string JobId { get; set; }

        public string GridFilter;
    }
}
