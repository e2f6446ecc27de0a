/*
 * Asynchronously finds an IКТРУ by код, returning the dictionary interface type.
 */
using System.Threading.Tasks;
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Decree.KtruService
{
    public interface IKtruServiceWrapper
    {
        Task<IКТРУ> FindByCode(string код);
    }
}
