/*
 * Turns the 223-FZ contract documents of an import batch into the purchase's contract. Each
 * contract document is merged on its own, the merged versions are combined into one contract
 * stored on the purchase, and the source document behind that contract supplies the plan-position
 * number if the purchase has none yet.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.ContractsAndNotifications.Допсоглашения;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Contract;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Mirivex.Clr.Standard;
using Mirivex.Helpers;

namespace Costs.Eis.ContractsAndNotifications.FZ223Merge
{
    public class Contract223Reader
    {
        /// <summary>
        /// Built once in the constructor and reused for every document and every call.
        /// </summary>
        Fz223КонтрактMerger merger;
        public Contract223Reader(System.Func<IList<СпособЗакупки>> всеСпособыЗакупкиProvider, OkeiService okeiService)
        {
            merger = new Fz223КонтрактMerger(всеСпособыЗакупкиProvider, okeiService);
        }

        public ValidationResult ReadContract(Закупка закупка, IList<ImportDocumentWrapper> docs)
        {
            // Only sources of the 223-FZ contract type are taken, so other document kinds in the
            // batch are skipped, and with none of this type the purchase is left unchanged.
            var contractImportData = docs.Select(x => x.Source).OfType<FZ223ContractImportData>().ToList();
            if (contractImportData.Any())
            {
                var list = contractImportData
                    .Select(contractData => merger.MergeFZ223ContractImportData(contractData))
                    .ToList();
                закупка.Контракт = ДопсоглашенияCreator.CombineКонтрактVersions(list.Select(c => c.контракт).ToList());
                // Finds the merged pair whose contract is the combined one, so that its source
                // data is used below.
                var data = list.First(c => c.контракт == закупка.Контракт).data;
                ОбновитьИнформациюОбИнтеграцииСООС(закупка, data);
            }
            return ValidationResult.Ok;
        }

        private void ОбновитьИнформациюОбИнтеграцииСООС(Закупка закупка, FZ223ContractImportData fZ223ContractImportData)
        {
            if (!закупка.EnsureИнформацияОбИнтеграцииСООС().НомерЗакупкиВРамкахППЗ.HasValue)
            {
                закупка.ИнформацияОбИнтеграцииСООС.НомерЗакупкиВРамкахППЗ = fZ223ContractImportData.позицияПланаЗакупок.НомерПозиции;
            }
        }
    }
}
