/*
 * Loads contract documents one at a time from an external integration endpoint and later forwards
 * them to the application server. GetКонтракт posts a multipart form with login, password and
 * contract GUID through a certificate-bearing PostSender, logs the request and the response, and
 * takes the base64 zip held in the XML element whose name ends in "zipencodeddata". It unzips the
 * first archive entry into an XDocument. Each decoded payload is also queued in
 * base64EncodedContracts223. SaveContracts223 posts that queue to the server and clears it, so
 * callers run GetКонтракт over a batch first and SaveContracts223 afterwards. GetContract223Guids
 * asks the server to map registration numbers to contract identifiers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.PostClient;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Domain.ИнтеграцияООС;
using Costs.Domain.Services.Interfaces.ИнтеграцияСЕис;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services {
  public class ЗагрузкаПоставщиков223RemoteService : IЗагрузкаПоставщиков223Service {
    private HttpClient client;
    private const string eisIntegrationUrl = "https://int.zakupki.gov.ru/223/integration/rest/1.3/publishedInfo/contract/guid";
    private IObjectLoggingService _objectLoggingService;
    /// <summary>
    /// One sender serves the whole instance, and every GetКонтракт call replaces its certificate.
    /// </summary>
    private PostSender postSender = new PostSender();

    /// <summary>
    /// UTF-8 without a byte order mark, used both to encode the form fields and to decode the
    /// response bytes.
    /// </summary>
    private static readonly UTF8Encoding Encoding = new UTF8Encoding(false);
    /// <summary>
    /// Holds base64 payloads queued by DecodeZipEncoded until SaveContracts223 sends them and
    /// clears the list. No lock guards it.
    /// </summary>
    private List<string> base64EncodedContracts223 = new List<string>();

    public ЗагрузкаПоставщиков223RemoteService(HttpClient client, IObjectLoggingService objectLoggingService) {
      this.client = client;
      _objectLoggingService = objectLoggingService;
    }

    public XDocument GetКонтракт(OosCredentials credentials, X509Certificate2 cert, string contractGuid, string contractRegNum) {
      postSender.Certificate = cert;
      var requestParams = new MultiPartPostParameters(Encoding);
      requestParams.AddValue("login", credentials.Login);
      requestParams.AddValue("password", credentials.Password);
      // Joining a one-element array yields just the GUID itself. The form field itself takes a
      // comma-separated list.
      requestParams.AddValue("guidList", string.Join(",", new[] { contractGuid }));
      MultipartRequestLogger.Log(_objectLoggingService, "Сервис: ЗагрузкаПоставщиков223RemoteService, метод: GetКонтракт, contractGuid: {0}, contractRegNum: {1}, [исходящий запрос]", eisIntegrationUrl, requestParams, Encoding, credentials.Password, contractGuid, contractRegNum);
      string responseMessage = null;
      // If sending throws, the exception is logged and responseMessage stays null. The finally
      // block logs either the response or the fact that it is null.
      try {
        responseMessage = Encoding.GetString(postSender.Send(new Uri(eisIntegrationUrl), requestParams));
      }
      catch (Exception ex) {
        _objectLoggingService.LogStringObject("Сервис: ЗагрузкаПоставщиков223RemoteService, метод: GetКонтракт, [ошибка запроса]", ex.ToString());
      }
      finally {//даже в случае ошибки при получении ответа - не прерываем процесс выгрузки других контрактов
        LogGetКонтрактResponse(responseMessage);
      }
      // Logs the raw response envelope under a "[zip]" label. The log-replay service later finds
      // this entry by that label, the GUID and the registration number.
      _objectLoggingService.LogZipObject("Сервис: ЗагрузкаПоставщиков223RemoteService, метод: GetКонтракт, contractGuid: {0}, contractRegNum: {1}, [zip]", responseMessage, contractGuid, contractRegNum);
      // Decoding also queues the base64 payload for SaveContracts223.
      var resultXDoc = DecodeZipEncoded(ExtractZipEncoded(responseMessage));

      _objectLoggingService.LogStringObject("Сервис: ЗагрузкаПоставщиков223RemoteService, метод: GetКонтракт, contractGuid: {0}, contractRegNum: {1}", resultXDoc.Root.ToString(), contractGuid, contractRegNum);
      return resultXDoc;
    }

    public async Task<List<Contract223Ids>> GetContract223Guids(List<string> contractRegNums) {
      HttpResponseMessage responseMessage = null;
      try {
        // The method contains no await and blocks on .Result, so it runs synchronously and returns
        // a task that has already completed.
        responseMessage = client.PostAsync("api/Contract223Integration/GetContract223Guids", contractRegNums).Result;
      }
      catch (Exception ex) {
        _objectLoggingService.LogStringObject("Сервис: ЗагрузкаПоставщиков223RemoteService, метод: GetContract223Guids, [ошибка запроса]", ex.ToString());
      }
      finally {
        // LogGetContract223GuidsResponse is async void and is not awaited. Control returns here at
        // its first incomplete await, so the body may be logged after this method has moved on.
        LogGetContract223GuidsResponse(responseMessage);
      }
      // On success the list is deserialized and logged as a tuple of the requested numbers and the
      // returned IDs, which is the shape the log-replay service reads back. Any other status
      // throws the exception built from the response.
      if (responseMessage.IsSuccessStatusCode) {
        var response = responseMessage.GetContent<List<Contract223Ids>>();
        _objectLoggingService.LogJsonObject<(List<string>, List<Contract223Ids>)>("Сервис: ЗагрузкаПоставщиков223RemoteService, метод: GetContract223Guids, [contractRegNums:Contract223Ids]", (contractRegNums, response));
        return response;
      }
      throw responseMessage.CreateException();
    }

    /// <summary>
    /// Sends every queued payload in one request and logs the status code. A non-success status
    /// does not throw here.
    /// </summary>
    public async Task SaveContracts223() {
      try {
        var responseMessage = await client.PostAsync("api/Contract223Integration/SaveContracts223", base64EncodedContracts223);
        _objectLoggingService.LogJsonObject("Сервис: ЗагрузкаПоставщиков223RemoteService, метод: SaveContracts223, ответ: {0}, [base64EncodedContracts223]", base64EncodedContracts223, responseMessage.StatusCode);
      }
      finally {
        // The queue is cleared even if the post throws, so payloads from a failed send are
        // dropped.
        base64EncodedContracts223.Clear();
      }      
    }

    private void SaveContract223(string base64EncodedContract223) {
      base64EncodedContracts223.Add(base64EncodedContract223);
    }

    private async void LogGetContract223GuidsResponse(HttpResponseMessage responseMessage) {
      if (responseMessage == null) {
        _objectLoggingService.LogStringObject("Сервис: ЗагрузкаПоставщиков223RemoteService, метод: GetContract223Guids, [ответ null]", string.Empty);
        return;
      }
      var response = await responseMessage.Content.ReadAsStringAsync();
      _objectLoggingService.LogStringObject("Сервис: ЗагрузкаПоставщиков223RemoteService, метод: GetContract223Guids, [ответ]", response);
    }

    private void LogGetКонтрактResponse(string responseMessage) {
      if (responseMessage == null) {
        _objectLoggingService.LogStringObject("Сервис: ЗагрузкаПоставщиков223RemoteService, метод: GetКонтракт, [ответ null]", string.Empty);
        return;
      }
      _objectLoggingService.LogStringObject("Сервис: ЗагрузкаПоставщиков223RemoteService, метод: GetКонтракт, [ответ]", responseMessage);
    }
    private string ExtractZipEncoded(string response) {
      var document = XDocument.Parse(response);
      // Matches any element whose local name ends in "zipencodeddata", ignoring case and
      // namespace, and takes the first one in document order. If none matches, it returns null.
      var element = document.Descendants().FirstOrDefault(x => x.Name.LocalName.ToLower().EndsWith("zipencodeddata"));
      return element?.Value;
    }

    private XDocument DecodeZipEncoded(string zipEncodedData) {
      // The payload is queued before it is decoded, so it stays queued even if base64 decoding or
      // unzipping fails.
      SaveContract223(zipEncodedData);
      var zipBytes = Convert.FromBase64String(zipEncodedData);
      return UnzipXDocument(zipBytes);
    }

    private static XDocument UnzipXDocument(byte[] compressed) {
      using (var memoryStream = new MemoryStream(compressed)) {
        using (var zip = new ZipArchive(memoryStream)) {
          // Only the first archive entry is read. An empty archive makes First throw
          // InvalidOperationException. The document is loaded completely before the streams are
          // disposed.
          return XDocument.Load(zip.Entries.First().Open());
        }
      }
    }

  }
}
