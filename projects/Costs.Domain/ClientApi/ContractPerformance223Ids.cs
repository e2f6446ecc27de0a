/*
 * Pairs a RegNum with a list of Guid strings for contract performances.
 */
using System.Collections.Generic;

namespace Costs.ClientApi
{
    public class ContractPerformance223Ids
    {
        public string RegNum { get; set; }
        public List<string> Guids { get; set; }
    }
}
