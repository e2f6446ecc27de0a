/*
 * Replays contract-performance loading from previously logged data instead of calling a server,
 * reading files through the logging service's DataFromLogsExtractor. Each public method first
 * checks that extractor for null and returns an empty list or an empty result when it is absent.
 * GetИсполнения first looks for a logged zip entry whose query set equals the requested GUIDs. If
 * none matches, it falls back to a logged response found by registration number and hands the text
 * to the shared helper for parsing. SaveContractPerformances223 does nothing.
 */
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Domain.Services.Interfaces.ИнтеграцияСЕис;
using Costs.Domain.ИнтеграцияООС;
using MoreLinq;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Costs.ClientApi.ServerInteraction.Services;

internal class ЗагрузкаИсполнения223RemoteServiceFromLogs : IЗагрузкаИсполнения223Service
{
    private readonly IObjectLoggingService _objectLoggingService;

    public ЗагрузкаИсполнения223RemoteServiceFromLogs(
        IObjectLoggingService objectLoggingService)
    {
        this._objectLoggingService = objectLoggingService;
    }

    /// <summary>
    /// Reads the first log file registered under the ContractPerformance223Ids name as a (query,
    /// response) pair and keeps only response entries whose RegNum is in contractRegNum. A null
    /// Response yields an empty list.
    /// </summary>
    public List<ContractPerformance223Ids> GetИсполнение223Guids(
        List<string> contractRegNum)
    {
        if (_objectLoggingService.DataFromLogsExtractor != null)
        {
            var file = _objectLoggingService.DataFromLogsExtractor
                .GetGuids(nameof(ContractPerformance223Ids))
                .FirstOrDefault();

            return _objectLoggingService.DataFromLogsExtractor
                .ReadFromFile<(List<string> Query, List<ContractPerformance223Ids> Response)>(file).Response
                ?.Where(c => contractRegNum.Contains(c.RegNum))
                .ToList()
                ?? new List<ContractPerformance223Ids>();
        }
        else
        {
            return new List<ContractPerformance223Ids>();

        }
    }

    public ContractPerformance223ExtractionResult GetИсполнения(
        OosCredentials credentials,
        X509Certificate2 cert,
        string contractRegNum,
        List<string> contractPerformanceGuids)
    {
        if (_objectLoggingService.DataFromLogsExtractor != null)
        {
            // The zip lookup runs first; the registration-number lookup is only a fallback when no
            // zip entry matched.
            string? responseString = GetDocumentFromZip(contractPerformanceGuids);

            if (responseString is null)
                responseString = GetDocumentFromString(contractRegNum);

            if (responseString is null)
                return new ContractPerformance223ExtractionResult();

            return ЗагрузкаИсполнения223RemoteServiceHelper.ExtractFromString(responseString, contractRegNum);
        }
        else
        {
            return new ContractPerformance223ExtractionResult();
        }
    }

    public Task SaveContractPerformances223()
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// Log lines of GetИсполнения that contain "zip" point to files holding (query GUIDs, response)
    /// pairs. Matching uses set equality, so order and duplicates in contractPerformanceGuids don't
    /// matter: [b, a, a] matches a logged [a, b]. With no match, the default tuple gives a null
    /// Response. The extractor is dereferenced without a check, which relies on the caller's null
    /// test.
    /// </summary>
    private string? GetDocumentFromZip(List<string> contractPerformanceGuids)
    {
        return _objectLoggingService.DataFromLogsExtractor
            .GetLogLines("GetИсполнения")
            .Where(c => c.Contains("zip"))
            .Select(c => _objectLoggingService.DataFromLogsExtractor.ExtractGuidFromLogLine(c))
            .Select(c => _objectLoggingService.DataFromLogsExtractor.ReadFromFile<(List<string> Query, string Response)>(c))
            .Select(c => (Enumerable.ToHashSet(c.Query), c.Response))
            .ToList()
            .FirstOrDefault(c => c.Item1.SetEquals(contractPerformanceGuids)).Response;
    }

    private string? GetDocumentFromString(string contractRegNum)
    {
        var file = _objectLoggingService.DataFromLogsExtractor
            .GetLogLines("GetИсполнения")
            .Where(c => c.Contains("[ответ]"))
            .Where(c => c.Contains(contractRegNum))
            .Select(c => _objectLoggingService.DataFromLogsExtractor.ExtractGuidFromLogLine(c))
            .FirstOrDefault();

        return _objectLoggingService.DataFromLogsExtractor.ReadFromFile(file);
    }
}
