/*
 * Drives EIS purchase import jobs that run on the application server. A search or a load is
 * started with one POST, and its report is then re-read by job id through the matching GET until
 * the caller stops polling. The same job id ties the merge posts and the error post to a running
 * job. Discard posts to the discard endpoint for that job. Every call passes the response to
 * CheckResponseMessage before any body is read, and all job-scoped URLs carry the job query
 * parameter built by JobSuffix.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Linq;
using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;
using Costs.NetUtils;

namespace Costs.ClientApi.ServerInteraction.Services
{
    /// <summary>
    /// Массовый импорт закупок из ЕИС: поиск и загрузка выполняются заданиями на сервере
    /// приложений (api/ZakupkaEisImport), клиент запускает их и опрашивает результат по jobId.
    /// </summary>
    public class ЗагрузкаЗакупокИзЕисService : IЗагрузкаЗакупокИзЕисService
    {
        private const string baseUrl = "api/ZakupkaEisImport";

        private readonly HttpClient client;

        public ЗагрузкаЗакупокИзЕисService(HttpClient client)
        {
            this.client = client;
        }

        public void Warmup()
        {
            // Only the status is checked; the warmup response body is ignored.
            client.GetResponse($"{baseUrl}/warmup").CheckResponseMessage();
        }

        public ПоискЗакупокResult StartЗакупкаSearch(ЗакупкаSearchParams filter)
        {
            // A synchronous start. It returns the same ПоискЗакупокResult type that
            // GetSearchResultAsync later returns for the job.
            var response = client.Post($"{baseUrl}/search", filter);
            response.CheckResponseMessage();
            return response.GetContent<ПоискЗакупокResult>();
        }

        public async Task DiscardAsync(string jobId)
        {
            // The job id travels in the query string and the body is an empty string; Discard and
            // DiscardAsync hit the same endpoint.
            var response = await client.PostAsync($"{baseUrl}/discard{JobSuffix(jobId)}", string.Empty).ConfigureAwait(false);
            response.CheckResponseMessage();
        }

        public void Discard(string jobId)
        {
            client.Post($"{baseUrl}/discard{JobSuffix(jobId)}", string.Empty).CheckResponseMessage();
        }

        public async Task<ПоискЗакупокResult> GetSearchResultAsync(string jobId)
        {
            // Polling call: it can be repeated with the same job id to re-read the current search
            // result.
            var response = await client.GetAsync($"{baseUrl}/searchresult{JobSuffix(jobId)}").ConfigureAwait(false);
            response.CheckResponseMessage();
            return await response.GetContentAsync<ПоискЗакупокResult>().ConfigureAwait(false);
        }

        public ЗагрузкаЗакупокJobReport StartЗакупкаLoad(ЗакупкаLoadParams pars)
        {
            // The load is started separately from the search, and its report is later re-read by
            // GetLoadResultAsync with the same job id.
            var response = client.Post($"{baseUrl}/load", pars);
            response.CheckResponseMessage();
            return response.GetContent<ЗагрузкаЗакупокJobReport>();
        }

        public async Task<ЗагрузкаЗакупокJobReport> GetLoadResultAsync(string jobId)
        {
            var response = await client.GetAsync($"{baseUrl}/loadresult{JobSuffix(jobId)}").ConfigureAwait(false);
            response.CheckResponseMessage();
            return await response.GetContentAsync<ЗагрузкаЗакупокJobReport>().ConfigureAwait(false);
        }

        public async Task MergeContractPerformanceInfo(string jobId, string contractRegNum, List<XDocument> исполнения)
        {
            // The performance XML documents are bundled with the job id and the contract
            // registration number, so they are posted in one request tied to that job.
            var pars = new Исполнение223MergeParams { JobId = jobId, ContractRegNum = contractRegNum, Исполнения = исполнения };
            var response = await client.PostAsync($"{baseUrl}/MergeContractPerformance", pars).ConfigureAwait(false);
            response.CheckResponseMessage();
        }

        public async Task MergeContractSupplierInfo(string jobId, string contractRegNum, XDocument контракт)
        {
            // A single contract XML document is sent together with the job id and the registration
            // number it belongs to.
            var pars = new Поставщик223MergeParams { JobId = jobId, ContractRegNum = contractRegNum, Контракт = контракт };
            var response = await client.PostAsync($"{baseUrl}/MergeContractSupplier", pars).ConfigureAwait(false);
            response.CheckResponseMessage();
        }

        public async Task AddImportErrors(string jobId, List<ImportКонтракта223ErrorInfo> errorInfos)
        {
            var pars = new ИмпортКонтракта223Params { JobId = jobId, ErrorInfos = errorInfos };
            // Error details go to the server under the job id rather than being returned to the
            // caller.
            var response = await client.PostAsync($"{baseUrl}/AddImportErrors", pars).ConfigureAwait(false);
            response.CheckResponseMessage();
        }

        /// <summary>
        /// Wraps the id in a one-entry dictionary under the key job, so every job-scoped URL uses
        /// the same query parameter name.
        /// </summary>
        private static string JobSuffix(string jobId) =>
            UrlSuffixHelper.GenerateUrlSuffix(new Dictionary<string, string> { { "job", jobId } });
    }
}
