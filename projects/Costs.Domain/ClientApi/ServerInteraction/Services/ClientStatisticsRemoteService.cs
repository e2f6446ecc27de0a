/*
 * Sends one client statistics record to the server with a single POST. A non-success status is not
 * raised to the caller: the status code and then the response body are written to the injected
 * logger as two separate error entries. SendEvent only awaits the private helper.
 */
using System.Net.Http;
using System.Threading.Tasks;

using Mirivex.Clr;

using Costs.ClientApi.Interfaces;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
  internal class ClientStatisticsRemoteService : IClientStatisticsRemoteService
  {
    private const string apiUrl = "/api/clientStat";
    private HttpClient _httpClient;
    private ILog _logger;

    public ClientStatisticsRemoteService(HttpClient httpClient, ILog logger)
    {
      _httpClient = httpClient;
      _logger = logger;
    }

    /**
     * Сохранения статистики на сервере
     * Отсылка статистики должна проходить асинхронно для АРМа, чтобы
     * клиент не ждал пока вернутся результаты ответа.
     */
    public async Task SendEvent(ClientStatisticsRequest req)
    {
      await SendEvent_(req).ConfigureAwait(false);
    }

    private async Task SendEvent_(ClientStatisticsRequest req)
    {
      var requestUrl = "/api/clientStat/send";
      // The relative URL resolves against the HttpClient's base address; ConfigureAwait(false)
      // resumes without the caller's synchronization context.
      var res = await _httpClient.PostAsync(requestUrl, req).ConfigureAwait(false);
      if (!res.IsSuccessStatusCode)
      {
        _logger.Error("sending stat status {0}", res.StatusCode);
        var content = await res.Content.ReadAsStringAsync();
        _logger.Error("sending stat error {0}", content);
      }
    }
  }
}
