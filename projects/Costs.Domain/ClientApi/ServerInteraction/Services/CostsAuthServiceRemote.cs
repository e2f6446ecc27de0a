/*
 * Posts a license to the costs-auth endpoint and returns the user model the server sends back. A
 * non-success status throws the exception built from the response.
 */
using System.Net.Http;
using System.Threading.Tasks;

using Costs.Licensing;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
  public class CostsAuthServiceRemote : ICostsAuthService
  {
    private readonly HttpClient _client;

    private const string ApiPath = "api/costsauth";

    public CostsAuthServiceRemote(HttpClient client)
    {
      _client = client;
    }

    public async Task<CostsAuthUserModel> SaveOrUpdateEedLicense(License license)
    {
      var url = $"{ApiPath}/SaveOrUpdateEedLicense";
      var response = _client.Post(url, license);

      if (!response.IsSuccessStatusCode)
      {
        throw response.CreateException();
      }

      return response.GetContent<CostsAuthUserModel>();
    }
  }
}
