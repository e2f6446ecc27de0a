/*
 * Turns a deserialized 223-law contract document into an import wrapper by first filling a fresh
 * import-data object from the document, then copying its notice number, publish date and contract
 * numbers into the wrapper.
 */
using System;
using System.Collections.Generic;
using Costs.Eis.ContractsAndNotifications;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Contract;
using Costs.Eis.Scheme.SchemeInterfaces223;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Contract
{
    /// <summary>
    /// Builds exactly one wrapper per contract document, tagged with the 223 law.
    /// </summary>
    public class FZ223ContractWrapperCreator :
        IImportDocumentWrapperCreator<IcontractDataType, AdditionalEisXmlInfo>
    {
        /// <inheritdoc />
        public List<ImportDocumentWrapper> CreateWrappers(IcontractDataType intermediateDoc, AdditionalEisXmlInfo xmlInfo)
        {
            var importData = new FZ223ContractImportData();
            // The wrapper below reads importData's fields, so this fill must run before it is
            // built.
            new FZ223ContractImportDataFiller().Fill(intermediateDoc, importData);
            var wrappers = new List<ImportDocumentWrapper>();
            // A missing publish date becomes DateTime.MinValue, and Source keeps the filled import
            // data for later steps.
            wrappers.Add(new ImportDocumentWrapper
            {
                РеестровыйНомерИзвещения = importData.НомерИзвещенияПо223,
                ДатаПубликации = importData.PublishDate ?? DateTime.MinValue,
                НомерКонтракта = importData.НомерДоговора,
                РеестровыйНомерКонтракта = importData.РеестровыйНомерДоговора,
                Source = importData,
                PacketId = null,
                Закон = Закон.ФЗ_223
            });
            return wrappers;
        }
    }
}
