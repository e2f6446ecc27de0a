/*
 * Turns an XML document prepared for EIS upload into an UploadTask record. The document is
 * serialized as indented UTF-8 without a byte order mark and posted to the file service, which
 * returns a hash; the file length is then fetched by that hash, and both go into the task's
 * attached file info. If serialization rejects a character, Create strips illegal characters from
 * the text nodes of the caller's document and serializes once more.
 */
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain;
using Costs.Domain.ИнтеграцияООС;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Mirivex.Clr;
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Costs.Eis.FZ44.Export
{
    public class UploadTaskCreator
    {
        private readonly IFileService _fileService;
        private readonly Encoding _encoding = new UTF8Encoding(encoderShouldEmitUTF8Identifier: false);
        private readonly string _defaultUserName = "";

        public UploadTaskCreator(IFileService fileService, string defaultUserName)
        {
            _fileService = fileService;
            _defaultUserName = defaultUserName;
        }

        public UploadTask Create(ДокументДляВыгрузкиВЕис документДляВыгрузкиВЕис)
        {
            AttachedFileInfo fileInfo;
            try
            {
                fileInfo = GetAttachedFileInfo(документДляВыгрузкиВЕис.RequestDocumentName, документДляВыгрузкиВЕис.Xml);
            }
            catch (InvalidCharacterException)
            {
                // The cleanup rewrites text nodes of the caller's own XmlDocument, so both the
                // retry and the caller see the altered text; a second failure escapes as the
                // private InvalidCharacterException, which outside code can catch only as
                // Exception.
                CleanTextNodes(документДляВыгрузкиВЕис.Xml);
                fileInfo = GetAttachedFileInfo(документДляВыгрузкиВЕис.RequestDocumentName, документДляВыгрузкиВЕис.Xml);
            }

            // Created and Modified share one timestamp, and the local DateTime.Now is used only
            // when the document carries no CreationTime.
            var creationTime = документДляВыгрузкиВЕис.CreationTime ?? DateTime.Now;

            // A new task starts in state Created with no last error, and a missing UserId falls
            // back to the name given to the constructor.
            return new UploadTask
            {
                RequestDocumentId = документДляВыгрузкиВЕис.DocumentId,
                RequestDocumentName = документДляВыгрузкиВЕис.RequestDocumentName,
                RequestDocumentInfo = fileInfo,
                ТипЗагрузки = документДляВыгрузкиВЕис.ТипЗагрузки,
                IdСущности = документДляВыгрузкиВЕис.IdСущности,
                Created = creationTime,
                Modified = creationTime,
                UploadState = UploadTaskState.Created,
                LastError = UploadTaskLastError.None,
                UserId = документДляВыгрузкиВЕис.UserId ?? _defaultUserName,
                Закон = документДляВыгрузкиВЕис.Закон,
                Заказчик = документДляВыгрузкиВЕис.ЗаказчикId,
                ЗакупкаId = документДляВыгрузкиВЕис.ЗакупкаId
            };
        }
        
        private AttachedFileInfo GetAttachedFileInfo(string name, XmlDocument document)
        {
            string fileHash;
            // CloseOutput is false so that disposing the writer flushes it but leaves the stream
            // open for rewinding and posting.
            var writerSettings = new XmlWriterSettings { Encoding = _encoding, Indent = true, OmitXmlDeclaration = false, CloseOutput = false };
            using (var stream = new MemoryTributary())
            {
                try
                {
                    using (XmlWriter writer = XmlWriter.Create(stream, writerSettings))
                    {
                        document.WriteTo(writer);
                    }
                }
                catch (ArgumentException)
                {
                    // Only an ArgumentException raised while writing is mapped to the marker
                    // exception, which Create treats as the cue to clean text and retry.
                    throw new InvalidCharacterException();
                }
                // Rewinding lets the file service read the serialized bytes from the start.
                stream.Position = 0;
                fileHash = _fileService.PostFileAndGetHash(stream);
            }
            var fileLength = _fileService.GetFileLengthByHash(fileHash);
            return new AttachedFileInfo(null, fileHash, fileLength);
        }
        
        private void CleanTextNodes(XmlDocument document)
        {
            // The XPath //text() selects text nodes at every depth of the document.
            var xNode = document.SelectNodes("//text()");
            foreach (XmlText xmlTextNode in xNode)
            {
                xmlTextNode.Value = RemoveNonXmlChars(xmlTextNode.Value);
            }
        }

        private string RemoveNonXmlChars(string value)
        {
            var result = XmlIllegalCharRemover.RemoveXmlIllegalChars(value, " ");
            return result.ResultString;
        }

        private class InvalidCharacterException : Exception { }
    }
}
