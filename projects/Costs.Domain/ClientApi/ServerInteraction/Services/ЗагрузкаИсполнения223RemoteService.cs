/*
 * Fetches 223-FZ contract performance documents from the EIS integration endpoint and forwards
 * them to the application server. The server supplies the performance GUIDs for each contract.
 * GetИсполнения posts the login, password and GUID list as multipart data, signed with the
 * organisation certificate. Each raw response that is not blank is kept in an instance list.
 * SaveContractPerformances223 sends the whole accumulated list in one post and empties it, so it
 * has to follow the GetИсполнения calls of a batch. Concurrent batches on one instance would mix
 * their responses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.PostClient;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Domain.Services.Interfaces.ИнтеграцияСЕис;
using Costs.Domain.ИнтеграцияООС;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
    /// <summary>
    /// Загрузка исполнений договоров 223-ФЗ из личного кабинета ЕИС: идентификаторы исполнений
    /// берутся у сервера приложений, документы запрашиваются в ЕИС с учётными данными и сертификатом
    /// организации, полученные ответы затем передаются серверу (SaveContractPerformances223).
    /// </summary>
    public class ЗагрузкаИсполнения223RemoteService : IЗагрузкаИсполнения223Service
    {
        /// <summary>
        /// An absolute address outside the application server; requests to it go through
        /// postSender, not through the HttpClient.
        /// </summary>
        private const string eisIntegrationUrl = "https://int.zakupki.gov.ru/223/integration/rest/1.3/publishedInfo/contractProcedure/guid";

        /// <summary>
        /// UTF-8 without a byte order mark. It encodes the multipart fields and also decodes the
        /// response bytes.
        /// </summary>
        private static readonly UTF8Encoding Encoding = new UTF8Encoding(false);

        private readonly HttpClient client;
        private readonly IObjectLoggingService objectLoggingService;
        /// <summary>
        /// One PostSender per instance; each GetИсполнения call overwrites its certificate.
        /// </summary>
        private readonly PostSender postSender = new PostSender();
        /// <summary>
        /// Raw responses gathered across GetИсполнения calls until SaveContractPerformances223
        /// sends them and clears the list.
        /// </summary>
        private readonly List<string> contractPerformance223Infos = new List<string>();

        public ЗагрузкаИсполнения223RemoteService(HttpClient client, IObjectLoggingService objectLoggingService)
        {
            this.client = client;
            this.objectLoggingService = objectLoggingService;
        }

        public ContractPerformance223ExtractionResult GetИсполнения(OosCredentials credentials, X509Certificate2 cert, string contractRegNum, List<string> contractPerformanceGuids)
        {
            // The certificate is set before sending because the PostSender is shared by every call
            // on this instance.
            postSender.Certificate = cert;
            var requestParams = new MultiPartPostParameters(Encoding);
            requestParams.AddValue("login", credentials.Login);
            requestParams.AddValue("password", credentials.Password);
            // The GUIDs are joined with commas into one field, so a, b and c become a,b,c.
            requestParams.AddValue("guidList", string.Join(",", contractPerformanceGuids));
            MultipartRequestLogger.Log(objectLoggingService, "Сервис: ЗагрузкаИсполнения223RemoteService, метод: GetИсполнения, contractRegNum: {0}, [исходящий запрос]", eisIntegrationUrl, requestParams, Encoding, credentials.Password, contractRegNum);

            string responseString;
            try
            {
                // Send returns raw bytes, which are decoded with the same BOM-less UTF-8 used for
                // the request.
                responseString = Encoding.GetString(postSender.Send(new Uri(eisIntegrationUrl), requestParams));
            }
            catch (Exception ex)
            {
                objectLoggingService.LogStringObject("Сервис: ЗагрузкаИсполнения223RemoteService, метод: GetИсполнения, [ошибка запроса]", ex.ToString());
                // The failure is logged with its full text and rethrown by a bare throw, so
                // callers get the original exception and stack trace.
                throw;
            }

            objectLoggingService.LogStringObject("Сервис: ЗагрузкаИсполнения223RemoteService, метод: GetИсполнения, [ответ]", responseString);
            // A blank response gives an empty result and is not added to the pending list, so
            // nothing is saved for it.
            if (string.IsNullOrWhiteSpace(responseString))
                return new ContractPerformance223ExtractionResult();

            objectLoggingService.LogZipObject(
                "Сервис: ЗагрузкаИсполнения223RemoteService, метод: GetИсполнения, contractRegNum: {0}, [contractPerformanceGuids:zip]",
                (contractPerformanceGuids, responseString),
                contractRegNum);

            var extracted = ЗагрузкаИсполнения223RemoteServiceHelper.ExtractFromString(responseString, contractRegNum);
            // The raw string is queued only after extraction returns, so a response whose
            // extraction throws is never sent to the server.
            contractPerformance223Infos.Add(responseString);

            objectLoggingService.LogJsonObject(
                "Сервис: ЗагрузкаИсполнения223RemoteService, метод: GetИсполнения, contractRegNum: {0}, [contractPerformanceGuids:docs]",
                (contractPerformanceGuids, extracted.ActiveDocs.Select(c => c.Root.ToString())),
                contractRegNum);

            return extracted;
        }

        public List<ContractPerformance223Ids> GetИсполнение223Guids(List<string> contractRegNums)
        {
            // Result blocks the calling thread until the POST completes.
            var response = client.PostAsync("api/Contract223Integration/GetContractProcedure223Guids", contractRegNums).Result;
            if (!response.IsSuccessStatusCode)
                throw response.CreateException();

            var result = response.GetContent<List<ContractPerformance223Ids>>();
            objectLoggingService.LogJsonObject("Сервис: ЗагрузкаИсполнения223RemoteService, метод: GetИсполнение223Guids, [contractRegNums:ContractPerformance223Ids]", (contractRegNums, result));
            return result;
        }

        public async Task SaveContractPerformances223()
        {
            try
            {
                var response = await client.PostAsync("api/Contract223Integration/SaveContractPerformance223Infos", contractPerformance223Infos).ConfigureAwait(false);
                // The status code is only logged; a failed status does not raise an exception
                // here.
                objectLoggingService.LogJsonObject("Сервис: ЗагрузкаИсполнения223RemoteService, метод: SaveContractPerformances223, ответ: {0}, [contractPerformance223Infos]", contractPerformance223Infos, response.StatusCode);
            }
            finally
            {
                // The finally block empties the list even when the post throws, so the next batch
                // starts with no leftover responses.
                contractPerformance223Infos.Clear();
            }
        }
    }
}
