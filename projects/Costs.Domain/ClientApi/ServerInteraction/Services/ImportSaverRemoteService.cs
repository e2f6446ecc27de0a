/*
 * Posts purchases read from a file to the server's direct-contracts import endpoint and returns
 * its load result. A failed status is not thrown. It comes back as a result with Failed set and
 * the HTTP reason phrase as FailedReason.
 */
using System.Collections.Generic;
using System.Net.Http;
using Costs.ClientApi.Interfaces;
using Costs.Domain.Закупки;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
  public class ImportSaverRemoteService : IImportSaverService
  {
    private const string urlPathPart_fromFile = "api/ПрямыеДоговорыImportFromFile";
    private readonly HttpClient _client;

    public ImportSaverRemoteService(HttpClient client)
    {
      _client = client;
    }

    public ЗагрузкаПрямыхДоговоровResult ImportПрямыеДоговорыИзФайла(IList<Закупка> закупки)
    {
      string urlPath = $"{urlPathPart_fromFile}/{"directPurchases"}";

      var response = _client.Post(urlPath, закупки);
      return response.IsSuccessStatusCode
        ? response.GetContent<ЗагрузкаПрямыхДоговоровResult>()
        : new ЗагрузкаПрямыхДоговоровResult
        {
          FailedReason = response.ReasonPhrase,
          Failed = true
        };
    }
  }
}
