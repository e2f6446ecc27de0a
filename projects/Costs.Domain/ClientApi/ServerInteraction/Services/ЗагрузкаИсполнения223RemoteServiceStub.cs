/*
 * Fetches contract-performance data from a server endpoint over HTTP and records each exchange
 * through the logging service. GetИсполнения blocks on the POST of the GUID list, logs the raw
 * response and returns an empty result for a blank body. Otherwise it logs the (GUIDs, response)
 * pair as a zip object, parses it with the shared helper and logs the decoded documents.
 * GetИсполнение223Guids posts registration numbers and throws the exception built from the
 * response on a non-success status.
 */
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Domain.Services.Interfaces.ИнтеграцияСЕис;
using Costs.Domain.ИнтеграцияООС;
using Costs.NetUtils;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Costs.ClientApi.ServerInteraction.Services;

public class ЗагрузкаИсполнения223RemoteServiceStub : IЗагрузкаИсполнения223Service
{
    private readonly HttpClient _client;
    private readonly IObjectLoggingService _objectLoggingService;

    public ЗагрузкаИсполнения223RemoteServiceStub(
        HttpClient client,
        IObjectLoggingService objectLoggingService)
    {
        this._client = client;
        this._objectLoggingService = objectLoggingService;
    }

    public ContractPerformance223ExtractionResult GetИсполнения(
        OosCredentials credentials,
        X509Certificate2 cert,
        string contractRegNum,
        List<string> contractPerformanceGuids)
    {
        // The async call is waited on synchronously, and a non-success status surfaces as the
        // exception built from the response.
        string? responseString = GetContractProcedureDevResponse(contractPerformanceGuids).GetAwaiter().GetResult();

        LogGetИсполненияResponse(responseString);

        if (string.IsNullOrWhiteSpace(responseString))
            return new ContractPerformance223ExtractionResult();

        // In the interpolated string {{0}} becomes a literal {0} placeholder for contractRegNum.
        // The tag ends in :zip, the substring the log-replay service searches for.
        _objectLoggingService.LogZipObject(
            "Сервис: " + nameof(ЗагрузкаИсполнения223RemoteServiceStub) + $", метод: {nameof(GetИсполнения)}, contractRegNum: {{0}}, [{nameof(contractPerformanceGuids)}:zip]",
            (contractPerformanceGuids, responseString),
            contractRegNum);

        var extractedDocs = ЗагрузкаИсполнения223RemoteServiceHelper.ExtractFromString(responseString, contractRegNum);

        // Each active document is logged as the XML text of its root element.
        _objectLoggingService.LogJsonObject(
            "Сервис: " + nameof(ЗагрузкаИсполнения223RemoteServiceStub) + $", метод: {nameof(GetИсполнения)}, contractRegNum: {{0}}, [{nameof(contractPerformanceGuids)}:docs]",
            (contractPerformanceGuids, extractedDocs.ActiveDocs.Select(c => c.Root.ToString())),
            contractRegNum);

        return extractedDocs;
    }

    public List<ContractPerformance223Ids> GetИсполнение223Guids(
        List<string> contractRegNums)
    {
        var response = _client.PostAsync("api/Contract223Integration/GetContractProcedure223Guids", contractRegNums).Result;

        // Logging of the raw body is started without being awaited, so it can finish after this
        // method continues.
        LogGetИсполнение223GuidsResponse(response);

        if (response.IsSuccessStatusCode)
        {
            var res = response.GetContent<List<ContractPerformance223Ids>>();

            // The (registration numbers, ids) pair is logged under the ContractPerformance223Ids
            // name that the log-replay service looks up.
            _objectLoggingService.LogJsonObject("Сервис: " + nameof(ЗагрузкаИсполнения223RemoteServiceStub) + $", метод: {nameof(GetИсполнение223Guids)}, [{nameof(contractRegNums)}:{nameof(ContractPerformance223Ids)}]", (contractRegNums, res));

            return res;
        }
        else
            throw response.CreateException();
    }

    /// <summary>
    /// Although declared async, it contains no await and completes synchronously, returning the
    /// body deserialised as a string.
    /// </summary>
    private async Task<string?> GetContractProcedureDevResponse(List<string> contractPerformanceGuids)
    {
        var response = _client.PostAsync("api/Contract223Integration/GetContractProcedureDevResponse", contractPerformanceGuids).Result;

        if (response.IsSuccessStatusCode)
        {
            return response.GetContent<string?>();
        }
        else
        {
            throw response.CreateException();
        }
    }

    public Task SaveContractPerformances223()
    {
        return Task.CompletedTask;
    }

    private async void LogGetИсполнение223GuidsResponse(HttpResponseMessage responseMessage)
    {
        string responseString = await responseMessage.Content.ReadAsStringAsync();
        _objectLoggingService.LogStringObject("Сервис: " + nameof(ЗагрузкаИсполнения223RemoteServiceStub) + $", метод: {nameof(GetИсполнение223Guids)}, ответ", responseString);
    }

    private void LogGetИсполненияResponse(string? responseMessage)
    {
        _objectLoggingService.LogStringObject("Сервис: " + nameof(ЗагрузкаИсполнения223RemoteServiceStub) + ", метод: GetИсполнение, ответ", responseMessage);
    }
}
