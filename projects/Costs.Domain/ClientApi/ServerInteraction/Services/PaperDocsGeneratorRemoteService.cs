/*
 * Posts a generation request to the paper-documents endpoint and blocks until the answer arrives.
 * It returns the generated response, or throws the exception built from a failed status.
 */
using System.Net.Http;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.Interfaces.PaperDocsGenerator;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
  public class PaperDocsGeneratorRemoteService : IPaperDocsGeneratorService
  {
    private const string BaseUrl = "api/paperdocsgenerator/generate";
    private readonly HttpClient _client;

    public PaperDocsGeneratorRemoteService(HttpClient client)
    {
      _client = client;
    }

    public PaperDocsGeneratorResponse Generate(PaperDocsGeneratorRequest paperDocsGeneratorRequest)
    {
      // GetAwaiter().GetResult() rethrows a transport failure as itself, not wrapped in
      // AggregateException as .Result would.
      var response = _client.PostAsync(BaseUrl, paperDocsGeneratorRequest)
          .GetAwaiter()
          .GetResult();

      var mediaType = response.Content.Headers.ContentType?.MediaType;

      return response.IsSuccessStatusCode
        ? response.GetContent<PaperDocsGeneratorResponse>()
        : throw response.CreateException();
    }
  }
}
