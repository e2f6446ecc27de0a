/*
 * Declares sending LicenseInfo as a lead asynchronously, returning a bool.
 */
using System.Threading.Tasks;
using Costs.Licensing;

namespace Costs.ClientApi.ServerInteraction.Services.Interfaces
{
	public interface ILeadsService
	{
		Task<bool> SendLead(LicenseInfo licenseInfo);
	}
}
