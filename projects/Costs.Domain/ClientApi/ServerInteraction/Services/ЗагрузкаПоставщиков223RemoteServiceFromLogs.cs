/*
 * Replays contract loading from data that the logging service recorded earlier, instead of calling
 * any endpoint. Both lookups read through DataFromLogsExtractor. When no extractor is set,
 * GetContract223Guids returns an empty list and GetКонтракт returns an empty document.
 * SaveContracts223 does nothing, and this class never queues payloads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Xml.Linq;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Domain.ИнтеграцияООС;
using Costs.Domain.Services.Interfaces.ИнтеграцияСЕис;

namespace Costs.ClientApi.ServerInteraction.Services {
  internal class ЗагрузкаПоставщиков223RemoteServiceFromLogs : IЗагрузкаПоставщиков223Service {
    private IObjectLoggingService _objectLoggingService;

    public ЗагрузкаПоставщиков223RemoteServiceFromLogs(IObjectLoggingService objectLoggingService) {
      _objectLoggingService = objectLoggingService;
    }

    public Task<List<Contract223Ids>> GetContract223Guids(List<string> contractRegNums) {
      if (_objectLoggingService.DataFromLogsExtractor != null) {
        // Reads the entries tagged "Contract223Ids", which hold the (requested numbers, returned
        // IDs) tuples logged by the live GetContract223Guids.
        var logLines = _objectLoggingService.DataFromLogsExtractor.GetGuids("Contract223Ids");
        // Only the first logged tuple is used, filtered to the requested registration numbers.
        // With no entries, FirstOrDefault yields a default tuple whose Item2 is null, and the ??
        // turns that into an empty list.
        return Task.FromResult(_objectLoggingService.DataFromLogsExtractor.ReadFromFiles<(List<string>, List<Contract223Ids>)>(logLines).FirstOrDefault().Item2?.Where(c => contractRegNums.Contains(c.RegNum)).ToList() ?? new List<Contract223Ids>());
      }
      return Task.FromResult(new List<Contract223Ids>());
    }

    public XDocument GetКонтракт(OosCredentials credentials, X509Certificate2 cert, string contractGuid, string contractRegNum) {
      if (_objectLoggingService.DataFromLogsExtractor != null) {
        // Picks the first GetКонтракт log line that contains "zip", the GUID and the registration
        // number, which matches the "[zip]" entry written by the live service.
        var logLine = _objectLoggingService.DataFromLogsExtractor.GetLogLines("GetКонтракт").Where(c => c.Contains("zip") && c.Contains(contractGuid) && c.Contains(contractRegNum))?.FirstOrDefault();
        // The log line holds the storage key of the logged object. If no key is found, an empty
        // XDocument with no root is returned.
        var storageGuid = _objectLoggingService.DataFromLogsExtractor.ExtractGuidFromLogLine(logLine);
        if (storageGuid == null)
          return new XDocument();
        var base64EncodedContract223 = _objectLoggingService.DataFromLogsExtractor.ReadFromFile<string>(storageGuid);
        // The stored object is the raw response envelope, so it goes through the same extraction
        // and unzip steps as the live path, but nothing is queued.
        return DecodeZipEncoded(ExtractZipEncoded(base64EncodedContract223));
      }
      return new XDocument();
    }
    
    public Task SaveContracts223() {
      return Task.CompletedTask;
    }

    private string ExtractZipEncoded(string response) {
      var document = XDocument.Parse(response);
      var element = document.Descendants().FirstOrDefault(x => x.Name.LocalName.ToLower().EndsWith("zipencodeddata"));
      return element?.Value;
    }

    private XDocument DecodeZipEncoded(string zipEncodedData) {
      var zipBytes = Convert.FromBase64String(zipEncodedData);
      return UnzipXDocument(zipBytes);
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
