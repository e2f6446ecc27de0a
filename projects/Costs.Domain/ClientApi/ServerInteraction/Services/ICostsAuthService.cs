/*
 * Declares saving or updating a License asynchronously, returning a CostsAuthUserModel.
 */
using System.Threading.Tasks;
using Costs.Licensing;

namespace Costs.ClientApi.ServerInteraction.Services;

public interface ICostsAuthService
{
	Task<CostsAuthUserModel> SaveOrUpdateEedLicense(License license);
}
