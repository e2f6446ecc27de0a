/*
 * Turns one incoming XML document into import wrappers. It corrects the XML, parses it into an
 * intermediate object plus XML info, then passes both to a wrapper creator. A null parse result or
 * any exception is turned into a one-item list holding a single error wrapper rather than being
 * propagated.
 */
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Costs.Eis.Scheme;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Costs.Eis.ContractsAndNotifications
{
    public static class GenericWrapperCreator
    {
        public static List<ImportDocumentWrapper> CreateImportDocumentWrapper<TIntermediate, TXmlInfo>(
            IImportDocumentParser<TIntermediate, TXmlInfo> xdocumentParser, 
            IImportDocumentWrapperCreator<TIntermediate, TXmlInfo> wrapperCreator,
            XDocument oosDoc, 
            string xdocHash,
            Func<string> getErrorDocDescription,
            Func<XDocument, XDocument> xmlCorrector)
            where TIntermediate: class
            where TXmlInfo: class
        {
            // Set before each stage so the catch block can name the stage that failed. It is still
            // null if the corrector throws, holds the parse message during parsing and the load
            // message during wrapper creation. It is used only when the exception has no message.
            string customErrorMessage = null;

            try
            {
                oosDoc = xmlCorrector(oosDoc);

                customErrorMessage = "Ошибка синтаксического разбора входящего документа";

                var (intermediate, xmlInfo) = EisSchemeVersionExceptionHook.Hook(() => xdocumentParser.ParseDocument(oosDoc, xdocHash));

                if (intermediate == null)
                {
                    // A null intermediate counts as a parse failure without an exception. The
                    // description callback is invoked only on error paths.
                    return CreateErrorResult(getErrorDocDescription(), customErrorMessage);
                }

                customErrorMessage = "Ошибка загрузки входящего документа";
                var importDocumentWrappers = wrapperCreator.CreateWrappers(intermediate, xmlInfo);
                return importDocumentWrappers;
            }
            catch (Exception ex)
            {
                return GenericWrapperCreator.CreateErrorResult(getErrorDocDescription(), customErrorMessage, ex);
            }
        }

        /// <summary>
        /// Builds one wrapper with one error line: doc, a space, then the exception message, or
        /// defaultMessage when ex is null or its message is empty. For doc "D" and message "M" the
        /// line is "D M".
        /// </summary>
        public static List<ImportDocumentWrapper> CreateErrorResult(string doc, string defaultMessage, Exception ex = null)
        {
            var errorWrapper = new ImportDocumentWrapper();

            if (!String.IsNullOrEmpty(ex?.Message))
            {
                errorWrapper.Errors.Add(doc + " " + ex.Message);
            }
            else
            {
                errorWrapper.Errors.Add(doc + " " + defaultMessage);
            }

            return new List<ImportDocumentWrapper>() {errorWrapper};
        }
    }
}
