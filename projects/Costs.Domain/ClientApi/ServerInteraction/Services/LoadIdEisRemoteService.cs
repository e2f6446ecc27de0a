/*
 * Saves and reads execution-information records through the server's ispolnenieLoadid endpoints,
 * writing an info entry to the injected log before each call. Save posts the whole model, and Get
 * blocks on a GET by execution-information id. Both throw the exception built from a non-success
 * response.
 */
using System.Net.Http;
using Costs.Domain;
using Costs.NetUtils;
using Mirivex.Clr;

namespace Costs.ClientApi.ServerInteraction.Services
{
  public class LoadIdEisRemoteService : ILoadIdEisService
  {
    private readonly ILog log;
    private readonly HttpClient client;
    private const string BaseUrl = "api/ispolnenieLoadid";

    public LoadIdEisRemoteService(HttpClient client, ILog log)
    {
      this.client = client;
      this.log = log;
    }

    public void Save(ИнформацияОбИсполненииEis model)
    {
      // The entry carries LoadId, the purchase id and the execution id, so a failed save can be
      // matched to its record.
      log.Info($"Сохранение сущности, вызов прокси. LoadId: {model.LoadId} ЗакупкаId: {model.ЗакупкаId} ИсполнениеId: {model.ИнформацияОбИсполненииId}");

      var response = client.Post($"{BaseUrl}/Save", model);

      if (response.IsSuccessStatusCode)
        return;

      throw response.CreateException();
    }

    public ИнформацияОбИсполненииEis Get(int информацияОбИсполненииId)
    {
      log.Info($"Получение данных с прокси. Id информации об исполнении: {информацияОбИсполненииId}");
      var response = client.GetAsync($"{BaseUrl}/GetValue?ispolnenieId={информацияОбИсполненииId}").Result;

      if (response.IsSuccessStatusCode)
        return response.GetContent<ИнформацияОбИсполненииEis>();

      throw response.CreateException();
    }
  }
}
