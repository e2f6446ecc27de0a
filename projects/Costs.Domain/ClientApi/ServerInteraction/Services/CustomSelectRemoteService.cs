/*
 * Sends query text to the server's custom-select endpoint and returns the rows as an untyped list,
 * or throws the exception built from a failed response.
 */
using System.Collections;
using System.Net.Http;
using System.Web;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
  public class CustomSelectRemoteService
  {
    public const string PATH = "api/CustomSelect";
    private readonly HttpClient _client;

    public CustomSelectRemoteService(HttpClient client)
    {
      _client = client;
    }

    public IList Get(string queryText)
    {
      var queryString = string.Concat(PATH, "/select");
      // URL-encoding keeps spaces, ampersands and other reserved characters inside the single
      // queryText parameter.
      var tail = "?queryText=" + HttpUtility.UrlEncode(queryText);
      var requestUri = string.Concat(queryString, tail);

      var response = _client.GetResponse(requestUri);
      if (response.IsSuccessStatusCode)
        return response.GetContent<IList>();
      throw response.CreateException();
    }
  }
}
