/*
 * Asynchronously looks up a DecreeKtru by its код argument.
 */
using System.Threading.Tasks;
using Costs.Decree.Models;

namespace Costs.Decree.Interfaces
{
    public interface IKtruServiceAdapter
    {
        Task<DecreeKtru> FindByCode(string код);
    }
}
