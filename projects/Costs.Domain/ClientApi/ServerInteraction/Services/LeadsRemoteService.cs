/*
 * Posts a lead to the server built from the license's ИНН, КПП and user id, with a fixed source
 * label. The method returns whether the server answered with a success status, so a rejected
 * request shows up as false rather than as an exception.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Licensing;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
  public class LeadsRemoteService : ILeadsService
  {
    private readonly HttpClient _client;

    // ReSharper disable once InconsistentNaming
    private const string SendLeadUrlPath = "api/leads/send";

    public LeadsRemoteService(HttpClient client)
    {
      _client = client;
    }

    /// <summary>
    /// Отправка данных после продления лицензии
    /// </summary>
    public async Task<bool> SendLead(LicenseInfo licenseInfo)
    {
      var result = await _client.PostAsync(SendLeadUrlPath, new Lead
      {
        Inn = licenseInfo.License.ИНН,
        Kpp = licenseInfo.License.КПП,
        RegSource = "costs-renew-paid-license",
        UserId = licenseInfo.License.UserId.ToString()
      });

      return result.IsSuccessStatusCode;
    }
  }
}
