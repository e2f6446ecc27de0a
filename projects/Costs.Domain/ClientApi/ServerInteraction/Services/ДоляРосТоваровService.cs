/*
 * Posts the request parameters to the dolyaRos controller's get-items action and returns the
 * deserialized result. A non-success status becomes an exception built from the response instead.
 */
using Costs.ClientApi.Interfaces;
using Costs.NetUtils;
using System.Net.Http;
using System.Threading.Tasks;

namespace Costs.ClientApi.ServerInteraction.Services
{
	internal class ДоляРосТоваровService : IДоляРоссийскихТоваровService
	{
		public const string ControllerUrl = "api/dolyaRos";

		private readonly HttpClient httpClient;
		
		public ДоляРосТоваровService(HttpClient httpClient)
		{
			this.httpClient = httpClient;
		}

		public async Task<ДоляРосТоваровResult> GetItemsAsync(ДоляРосТоваровRequestParameters parameters)
		{
			// Relative URL, so it depends on the HttpClient's BaseAddress.
			var url = $"{ControllerUrl}/get-items";
			var response = await httpClient.PostAsync(url, parameters);

			if (response.IsSuccessStatusCode)
			{
				return response.GetContent<ДоляРосТоваровResult>();
			}

			throw response.CreateException();
		}
	}
}
