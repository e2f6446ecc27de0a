/*
 * Auth service that saves or updates a license and asynchronously returns the resulting user
 * model.
 */
using System.Threading.Tasks;
using Costs.Licensing;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public interface ICostsAuthService
    {
        /// <exception cref="ICostsAuthServiceExeption"></exception>
        Task<CostsAuthUserModel> SaveOrUpdateEedLicense(License license);
    }
}
