/*
 * Searches OKPD2 codes on the server using a pattern and a phrase-match flag. It returns the
 * search response or throws the exception built from a failed status.
 */
using System.Net.Http;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.NetUtils;
using System.Web;

namespace Costs.ClientApi.ServerInteraction.Services
{
  public class OKPDSearchRemoteService : IOKPDSearchService
  {
    public const string PATH = "api/okpdsearch/search";
    private HttpClient _client;

    public OKPDSearchRemoteService(HttpClient client)
    {
      _client = client;
    }

    public OkpdSearchResponse SearchOkpd2(string pattern, bool matchPhrase)
    {
      // The pattern is URL-encoded, and the flag is written as True or False.
      var queryString = PATH + $"?pattern={HttpUtility.UrlEncode(pattern)}&matchPhrase={matchPhrase}";
      var response = _client.GetResponse(queryString);
      if (response.IsSuccessStatusCode)
        return response.GetContent<OkpdSearchResponse>();
      throw response.CreateException();
    }
  }
}
