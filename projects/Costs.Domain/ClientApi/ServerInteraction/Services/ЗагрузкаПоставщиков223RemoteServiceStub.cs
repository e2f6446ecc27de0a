/*
 * Development version of the contract loader that gets its data from the application server
 * instead of the external integration endpoint. GetКонтракт ignores the credentials, certificate
 * and GUID. It requests a base64 zip string by registration number and unzips the first archive
 * entry into an XDocument. GetContract223Guids calls the same server route as the live service but
 * does not catch request errors. SaveContracts223 does nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Xml.Linq;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Domain.ИнтеграцияООС;
using Costs.Domain.Services.Interfaces.ИнтеграцияСЕис;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services {
  public class ЗагрузкаПоставщиков223RemoteServiceStub : IЗагрузкаПоставщиков223Service {
    private readonly HttpClient _client;
    private IObjectLoggingService _objectLoggingService;

    public ЗагрузкаПоставщиков223RemoteServiceStub(HttpClient client, IObjectLoggingService objectLoggingService) {
      _client = client;
      _objectLoggingService = objectLoggingService;
    }

    public XDocument GetКонтракт(OosCredentials credentials, X509Certificate2 cert, string contractGuid, string contractRegNum) {
      // Blocks on the task. GetContractDevResponse itself blocks on .Result, so the task has
      // already completed when it returns.
      var base64EncodedContract223 = GetContractDevResponse(contractRegNum).GetAwaiter().GetResult();
      // A null, empty or whitespace-only body returns null rather than an empty document.
      if (string.IsNullOrWhiteSpace(base64EncodedContract223)) {
        return null;
      }

      _objectLoggingService.LogZipObject("Сервис: ЗагрузкаПоставщиков223RemoteServiceStub, метод: GetКонтракт, contractGuid: {0}, contractRegNum: {1}, [zip]", base64EncodedContract223, contractGuid, contractRegNum);
      // Here the response body is the base64 zip itself, with no XML envelope to search.
      var resultXDoc = UnzipXDocument(Convert.FromBase64String(base64EncodedContract223));
      _objectLoggingService.LogStringObject("Сервис: ЗагрузкаПоставщиков223RemoteServiceStub, метод: GetКонтракт, contractGuid: {0}, contractRegNum: {1}", resultXDoc.Root.ToString(), contractGuid, contractRegNum);
      return resultXDoc;
    }

    private async Task<string> GetContractDevResponse(string contractRegNum) {
      var responseMessage = _client.GetAsync("api/Contract223Integration/GetContractDevResponse?contractRegNum="+contractRegNum).Result;
      if (responseMessage.IsSuccessStatusCode) {
        return responseMessage.GetContent<string>();
      }
      // A non-success status throws inside the async method. GetAwaiter().GetResult() rethrows
      // that exception directly instead of wrapping it in AggregateException.
      throw responseMessage.CreateException();
    }

    public async Task<List<Contract223Ids>> GetContract223Guids(List<string> contractRegNums) {
      // Blocks on .Result, so this async method completes synchronously. A request failure
      // propagates to the caller instead of being logged.
      var responseMessage = _client.PostAsync("api/Contract223Integration/GetContract223Guids", contractRegNums).Result;
      if (responseMessage.IsSuccessStatusCode) {
        var response = responseMessage.GetContent<List<Contract223Ids>>();
        _objectLoggingService.LogJsonObject("Сервис: ЗагрузкаПоставщиков223RemoteServiceStub, метод: GetContract223Guids, [contractRegNums:Contract223Ids]", (contractRegNums, response));
        return response;
      }
      throw responseMessage.CreateException();
    }

    public Task SaveContracts223() {
      return Task.CompletedTask;
    }

    private static XDocument UnzipXDocument(byte[] compressed) {
      using (var memoryStream = new MemoryStream(compressed)) {
        using (var zip = new ZipArchive(memoryStream)) {
          return XDocument.Load(zip.Entries.First().Open());
        }
      }
    }

  }
}
