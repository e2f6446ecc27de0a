/*
 * Applies 223-FZ contract performance documents, then contract cancellation documents, from an
 * import batch to a purchase. Each kind is sorted by creation time and passed one by one to a
 * single shared merger. The first merge that reports errors or throws ends the run with that
 * result, and the merges already applied stay on the purchase. Otherwise Ok is returned, also when
 * the batch holds no such documents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Contract;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.ContractCancellation;
using Costs.Presentation.ИмпортИзЕис;
using Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Mirivex.Clr.Standard;
using Mirivex.Helpers;

namespace Costs.Eis.ContractsAndNotifications.FZ223Merge
{
    public class ContractProcedure223Reader
    {
        ContractProcedure223Merger merger;
        public ContractProcedure223Reader()
        {
            merger = new ContractProcedure223Merger();
        }

        public ValidationResult ReadContractProcedures(Закупка закупка, IList<ImportDocumentWrapper> docs)
        {
            // Ascending creation time, so later documents are merged over earlier ones; OrderBy is
            // stable, so equal times keep their batch order.
            var performanceContractList = docs.Select(x => x.Source).OfType<FZ223PerformanceContractImportData>().OrderBy(x => x.createDateTime);
            foreach (var performanceContract in performanceContractList)
            {
                try
                {
                    var r = merger.MergeFZ223PerformanceContractImportData(закупка, performanceContract);
                    if (r.HasErrors())
                    {
                        return r;
                    }
                }
                catch (Exception ex)
                {
                    // The exception becomes an error result that carries only its message.
                    return ValidationResult.Error(ex.Message);
                }
            }
            // Cancellations are merged only after every performance document, whatever their
            // dates.
            var contractCancellationImportData = docs.Select(x => x.Source).OfType<FZ223ContractCancellationImportData>().OrderBy(x => x.createDateTime);
            foreach (var canceledContract in contractCancellationImportData)
            {
                try
                {
                    var r = merger.MergeFZ223ContractCancellationImportData(закупка, canceledContract);
                    if (r.HasErrors())
                    {
                        return r;
                    }
                }
                catch (Exception ex)
                {
                    return ValidationResult.Error(ex.Message);

                }
            }
            return ValidationResult.Ok;
        }
    }
}
