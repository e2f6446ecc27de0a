/*
 * Asynchronously answers, for a given code, whether IsZnvlp holds, as a bool.
 */
using System.Threading.Tasks;

namespace Costs.Decree.Interfaces
{
    public interface IEsklpServiceAdapter
    {
        Task<bool> IsZnvlp(string code);
    }
}
