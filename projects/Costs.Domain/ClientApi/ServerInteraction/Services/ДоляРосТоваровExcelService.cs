/*
 * Posts the request parameters to the dolyaRosExcel controller's get action and returns the Excel
 * result read from the response. Any non-success status is rethrown as an exception built from the
 * response.
 */
using Costs.ClientApi.Interfaces;
using Costs.NetUtils;
using System.Net.Http;
using System.Threading.Tasks;

namespace Costs.ClientApi.ServerInteraction.Services
{
	internal class ДоляРосТоваровExcelService : IДоляРоссийскихТоваровExcelService
	{
		/// <summary>
		/// Public so other code can build URLs for this controller from the same value.
		/// </summary>
		public const string ControllerUrl = "api/dolyaRosExcel";

		private readonly HttpClient httpClient;

		public ДоляРосТоваровExcelService(HttpClient httpClient)
		{
			this.httpClient = httpClient;
		}

		public async Task<ДоляРосТоваровExcelResult> GetExcelFileAsync(ДоляРосТоваровRequestParameters parameters)
		{
			var url = $"{ControllerUrl}/get";
			var response = await httpClient.PostAsync(url, parameters);

			if (response.IsSuccessStatusCode)
			{
				return response.GetContent<ДоляРосТоваровExcelResult>();
			}

			throw response.CreateException();
		}
	}
}
