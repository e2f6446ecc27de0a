/*
 * Turns a deserialized FZ223 performance contract or contract cancellation into import document
 * wrappers. ParseDocument hands XML parsing to the held deserializer. CreateWrappers then matches
 * the result's runtime type against three scheme versions of each kind, fills a fresh import data
 * object with the matching filler, and wraps it. Every successful path returns a list holding
 * exactly one wrapper whose Source is the filled data object.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Costs.Eis.ContractsAndNotifications;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.ContractCancellation;
using Costs.Eis.Scheme.SchemeInterfaces223;
using Costs.Presentation.ИмпортИзЕис.FZ223.ContractCancellation;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract
{
    public class FZ223PerformanceContractWrapperCreator : IImportDocumentWrapperCreator<PerformanceContractDeserializationResult, AdditionalEisXmlInfo>
    {
        /// <summary>
        /// A single deserializer instance is kept per creator and reused by every ParseDocument
        /// call.
        /// </summary>
        private FZ223PerformanceContractDeserializer ser = new FZ223PerformanceContractDeserializer();
        
        public List<ImportDocumentWrapper> CreateWrappers(PerformanceContractDeserializationResult intermediateDoc, AdditionalEisXmlInfo args)
        {            
            // Both targets are created up front, and only the one that matches the case below gets
            // filled and wrapped.
            var inputDoc = new FZ223PerformanceContractImportData();
            var d = new FZ223ContractCancellationImportData();

            // Pattern matching on the result's runtime type selects the filler and scheme version;
            // any other result type falls to default and raises NotSupportedException.
            switch (intermediateDoc)
            {
                case PerformanceContract7DeserializationResult pc7:
                    new FZ223PerformanceContractImportDataFiller().Fill_7_5(pc7.performanceContract_7_5, inputDoc);
                    return CreateWrappers(inputDoc);

                case PerformanceContract8DeserializationResult pc8:
                    new FZ223PerformanceContractImportDataFiller().Fill_8_3(pc8.performanceContract_8_3, inputDoc);
                    return CreateWrappers(inputDoc);

                case PerformanceContractCurrentDeserializationResult pcCurr:
                    new FZ223PerformanceContractImportDataFiller().Fill_Curr(pcCurr.performanceContract_Current, inputDoc);
                    return CreateWrappers(inputDoc);

                case ContractCancellation7DeserializationResult x7:
                    new FZ223ContractCancellationImportDataFiller().Fill_7_5(x7.contractCancellation_7_5, d);
                    return CreateWrappers(d);

                case ContractCancellation8DeserializationResult x8:
                    new FZ223ContractCancellationImportDataFiller().Fill_8_3(x8.contractCancellation_8_3, d);
                    return CreateWrappers(d);

                case ContractCancellationDeserializationResult xcurr:
                    new FZ223ContractCancellationImportDataFiller().Fill_Curr(xcurr.contractCancellation_Current, d);
                    return CreateWrappers(d);
                default:
                    throw new System.NotSupportedException("Тип исполнения не поддерживается");
            }
        }

        /// <summary>
        /// Wraps cancellation data in a one-element list. The publication date falls back to
        /// createDateTime when publicationDate is null, PacketId is left null, and Закон is fixed
        /// to ФЗ_223.
        /// </summary>
        private List<ImportDocumentWrapper> CreateWrappers(FZ223ContractCancellationImportData d)
        {
            var retval = new List<ImportDocumentWrapper>();

            retval.Add(new ImportDocumentWrapper
            {
                ДатаПубликации = d.publicationDate ?? d.createDateTime,
                РеестровыйНомерКонтракта = d.contractRegNumber,
                Source = d,
                PacketId = null,
                Закон = Mirivex.Domain.Standard_1_2.Закон.ФЗ_223
            });

            return retval;
        }


        /// <summary>
        /// Performance-data counterpart of the cancellation overload, with the same fields.
        /// FillContractImportData always sets publicationDate from the header, so the
        /// createDateTime fallback does not come into play for data filled by
        /// FZ223PerformanceContractImportDataFiller.
        /// </summary>
        private List<ImportDocumentWrapper> CreateWrappers(FZ223PerformanceContractImportData d)
        {
            var retval = new List<ImportDocumentWrapper>();            
                          
            retval.Add(new ImportDocumentWrapper
            {                
                ДатаПубликации = d.publicationDate ?? d.createDateTime,
                РеестровыйНомерКонтракта = d.contractRegNumber,
                Source = d,
                PacketId = null,
                Закон = Mirivex.Domain.Standard_1_2.Закон.ФЗ_223
            });
            
            return retval;
        }

        /// <summary>
        /// Deserializes an XML document into the scheme-specific result type that CreateWrappers
        /// dispatches on.
        /// </summary>
        public PerformanceContractDeserializationResult ParseDocument(XDocument oosDoc)
        {
            return ser.Deserialize(oosDoc);
        }
    }
}
