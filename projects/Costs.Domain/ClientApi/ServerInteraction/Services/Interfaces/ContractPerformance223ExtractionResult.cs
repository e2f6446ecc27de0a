/*
 * Collects what was extracted for one contract registry number: the active XML documents and their
 * GUIDs, plus the entries that were not OK. ToImportКонтракта223ErrorInfo turns this into an error
 * report only when there is something to report.
 */
#region

using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;

#endregion

namespace Costs.ClientApi.ServerInteraction.Services.Interfaces
{
  public class ContractPerformance223ExtractionResult
  {
    public string ContractRegNum { get; set; }
    public List<XDocument> ActiveDocs { get; set; } = new List<XDocument>();
    public List<string> ActiveGuids { get; set; } = new List<string>();
    public List<NotOkContractPerformance223Info> NotOkContractPerformance223Infos { get; set; } = new List<NotOkContractPerformance223Info>();

    public ImportКонтракта223ErrorInfo ToImportКонтракта223ErrorInfo()
    {
      // With no not-OK entries there is no error, so callers get null rather than an empty report.
      if (NotOkContractPerformance223Infos.Count == 0) return null;

      return new ImportКонтракта223ErrorInfo
      {
        ContractRegNum = ContractRegNum,
        Message = GetMessage(),
        NotOkContractPerformance223Infos = NotOkContractPerformance223Infos.Select(c => c.ToString()).ToList()
      };
    }

    private string GetMessage()
    {
      // The message is built only if at least one not-OK entry is not a cancelled performance. The
      // counts still cover every not-OK entry: with 2 not-OK entries and 3 active documents it
      // reads "… 2 исполнений из 5".
      var numberOfUnknownFormat = NotOkContractPerformance223Infos
        .Where(c => !c.ИсполнениеНедействительно()).Count();

      if (numberOfUnknownFormat > 0)
      {
        return $"Не удалось загрузить {NotOkContractPerformance223Infos.Count} исполнений из {NotOkContractPerformance223Infos.Count + ActiveDocs.Count}";
      }

      // If every not-OK entry is a cancelled performance, the report goes out with an empty
      // message.
      return string.Empty;
    }
  }
}
