/*
 * Collects, for one contract, the performance documents that loaded and those reported as not OK.
 * It then turns the failures into an ImportКонтракта223ErrorInfo for reporting.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;

namespace Costs.ClientApi
{
    public class ContractPerformance223ExtractionResult
    {
        public string ContractRegNum { get; set; }
        public List<XDocument> ActiveDocs { get; set; } = new List<XDocument>();
        public List<NotOkContractPerformance223Info> NotOkContractPerformance223Infos { get; set; } 
            = new List<NotOkContractPerformance223Info>();

        /// <summary>
        /// Returns null when nothing failed; otherwise it copies the contract number, a summary
        /// message and each failure's text dump.
        /// </summary>
        public ImportКонтракта223ErrorInfo ToImportКонтракта223ErrorInfo()
        {
            if (NotOkContractPerformance223Infos.Count == 0)
            {
                return null;
            }

            return new ImportКонтракта223ErrorInfo
            {
                ContractRegNum = ContractRegNum,
                Message = GetMessage(),
                NotOkContractPerformance223Infos = NotOkContractPerformance223Infos.Select(c => c.ToString()).ToList()
            };
        }

        /// <summary>
        /// A message appears only if at least one failure is not in status I. It counts failures
        /// against failures plus active documents: 2 failures and 5 active documents report 2 out
        /// of 7.
        /// </summary>
        private string GetMessage()
        {
            var validCount = NotOkContractPerformance223Infos.Where(c => !c.ИсполнениеНедействительно()).Count();
            if (validCount > 0)
            {
                return $"Не удалось загрузить {NotOkContractPerformance223Infos.Count} исполнений из {NotOkContractPerformance223Infos.Count + ActiveDocs.Count}";
            }
            return string.Empty;
        }
    }
}
