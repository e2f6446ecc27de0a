/*
 * Defines two import steps: parse an XDocument and its hash into an intermediate object plus XML
 * info, then turn that pair into ImportDocumentWrapper items.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;

namespace Costs.Eis.ContractsAndNotifications
{
    public interface IImportDocumentParser<TIntermediate, TXmlInfo>
    {
        (TIntermediate, TXmlInfo) ParseDocument(XDocument eisDoc, string xdocHash);
    }

    public interface IImportDocumentWrapperCreator<TIntermediate, TXmlInfo>
    {
        List<ImportDocumentWrapper> CreateWrappers(TIntermediate intermediateDoc, TXmlInfo xmlInfo);
    }
}
