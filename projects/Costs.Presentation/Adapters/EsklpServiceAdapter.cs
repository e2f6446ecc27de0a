/*
 * Adapter implementing the ESKLP service interface with no dependencies; it answers false for
 * every code passed in.
 */
using System.Threading.Tasks;
using Costs.Decree.Interfaces;

namespace Costs.Presentation.Adapters
{
    public class EsklpServiceAdapter : IEsklpServiceAdapter
    {
        public EsklpServiceAdapter()
        {
        }

        public async Task<bool> IsZnvlp(string code)
        {
            return false;
        }
    }
}
