/*
 * Parses an FZ223 contract XDocument into its contract element, paired with AdditionalEisXmlInfo
 * carrying the hash the caller passed in.
 */
using Costs.Presentation.ИмпортИзЕис.FZ223.Contract;
using System.Xml.Linq;
using Costs.Eis.Scheme.SchemeInterfaces223;

namespace Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Contract
{
    public class FZ223ContractParser : IImportDocumentParser<IcontractDataType, AdditionalEisXmlInfo>
    {
        private FZ223ContractDeserializer ser = new FZ223ContractDeserializer();

        public (IcontractDataType, AdditionalEisXmlInfo) ParseDocument(XDocument eisDoc, string xdocHash)
        {
            var deser = ser.Deserialize(eisDoc);
            // If deserialization returns null, the first tuple item is null while the info is
            // still built, so callers must check it.
            var dt = deser?.contract;
            var offset = ExtractUtcOffset(eisDoc);

            var info = new AdditionalEisXmlInfo
            {
                PublishUtcOffset = offset,
                XmlFileHash = xdocHash
            };

            return (dt, info);
        }

        private int? ExtractUtcOffset(XDocument eisDoc)
        {
            // Always returns null, so this parser leaves PublishUtcOffset empty for every
            // document.
            return null; //нет расчетной даты на дату публикации.
        }
    }
}
