/*
 * Serves POST api/costsauth/SaveOrUpdateEedLicense. It hands the posted License to
 * ICostsAuthService and returns the CostsAuthUserModel the service produces, with no checks or
 * error handling of its own.
 */
using System.Threading.Tasks;
using System.Web.Http;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Licensing;

namespace Costs.Server.Controllers
{
	[RoutePrefix("api/costsauth")]
	public class CostsAuthController : CostsControllerBase
	{
		private readonly ICostsAuthService _costsAuthService;

		public CostsAuthController(ICostsAuthService costsAuthService)
		{
			_costsAuthService = costsAuthService;
		}

		[HttpPost]
		[Route("SaveOrUpdateEedLicense")]
		public async Task<CostsAuthUserModel> SaveOrUpdateEedLicense(License license)
		{
			return await _costsAuthService.SaveOrUpdateEedLicense(license);
		}
	}
}
