/*
 * Fetches one of two external configurations, FZ44Links or PenaltiesCalculation, from the same
 * GetConfig endpoint. The two methods differ only in the type placed in the query string, and both
 * throw the exception built from a failed response.
 */
using System.Net.Http;
using Costs.NetUtils;
using Mirivex.Domain;

namespace Costs.ClientApi.ServerInteraction.Services
{
  public class ExternalConfigsRemoteService : IExternalConfigsRemoteService
  {
    public const string PATH = "api/externalconfigs";
    private readonly HttpClient _client;

    public ExternalConfigsRemoteService(HttpClient client)
    {
      _client = client;
    }

    public ExternalConfig GetFZ44LinksConfig()
    {
      // Interpolating the enum writes its member name, not its number, into the query.
      var requestUri = $"{PATH}/GetConfig?type={ExternalConfigType.FZ44Links}";
      var response = _client.GetResponse(requestUri);

      if (!response.IsSuccessStatusCode)
        throw response.CreateException();

      var externalConfig = response.GetContent<ExternalConfig>();
      return externalConfig;
    }

    public ExternalConfig GetPenaltiesCalculationConfig()
    {
      var requestUri = $"{PATH}/GetConfig?type={ExternalConfigType.PenaltiesCalculation}";
      var response = _client.GetResponse(requestUri);

      if (!response.IsSuccessStatusCode)
        throw response.CreateException();

      var externalConfig = response.GetContent<ExternalConfig>();
      return externalConfig;
    }
  }
}
