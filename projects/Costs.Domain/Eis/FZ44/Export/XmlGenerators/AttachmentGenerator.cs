/*
 * Writes stored files as attachment elements through a caller-supplied XmlConstructor, each
 * holding the file name, a description and the file bytes as base64. Each public method opens an
 * element named by RootTag at the constructor's current position, appends the children and closes
 * it again. File bytes come from the injected IFileService, looked up by hash or by owner, and a
 * file that cannot be found throws.
 */
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.ПГ20;
using Mirivex.Domain;
using System;
using System.Collections.Generic;

namespace Costs.Eis.FZ44.Export.XmlGenerators
{
    internal class AttachmentGenerator
    {
        /// <summary>
        /// Element name for every attachment this instance writes; changing it affects all later
        /// calls.
        /// </summary>
        public string RootTag { get; set; } = "attachment";

        private readonly IFileService fileService;

        public AttachmentGenerator(IFileService fileService)
        {
            this.fileService = fileService;
        }

        public void Attachments(IEnumerable<ПрикрепленныйФайлBase> файлы, XmlConstructor constructor, string ns = "http://zakupki.gov.ru/oos/types/1")
        {
            foreach(var файл in файлы)
            {
                Attachment(файл, constructor, ns);
            }
        }

        /// <summary>
        /// The content is loaded after fileName and docDescription are appended, so if loading
        /// throws, the open element and those children stay in the document and the constructor is
        /// left inside it.
        /// </summary>
        public void Attachment(ПрикрепленныйФайлBase файл, XmlConstructor constructor, string ns = "http://zakupki.gov.ru/oos/types/1")
        {
            constructor
                .OpenTag(RootTag, ns)
                .NodeValue("fileName", файл.Name, ns)
                .NodeValue("docDescription", NotEmptyDecription(файл), ns)
                .NodeValue("content", GetBase64FileContent(файл), ns)
                .CloseTag();
        }

        public void AttachmentWithKind(Domain.ПрикрепленныйФайлВЗакупке файл, XmlConstructor constructor, string kindCode, string ns = "http://zakupki.gov.ru/oos/types/1")
        {
            constructor
                .OpenTag(RootTag, ns)
                .NodeValue("fileName", файл.Name, ns)
                .NodeValue("docDescription", NotEmptyDecription(файл), ns)
                .NodeValue("content", GetBase64FileContent(файл), ns)
                .OpenTag("docKindInfo", ns)
                .NodeValue("code", kindCode, "http://zakupki.gov.ru/oos/base/1")
                .CloseTag()
                .CloseTag();
        }

        /// <summary>
        /// Passes no namespace, so the element and all its children use the constructor's current
        /// default namespace.
        /// </summary>
        public void AttachmentExcecution(ПрикрепленныйДокументОбИсполнении файл, XmlConstructor constructor)
        {
            constructor
                .OpenTag(RootTag)
                .NodeValue("fileName", файл.Name)
                .NodeValue("docDescription", NotEmptyDecription(файл))
                .OpenTag("docRegNumber")
                .CloseTag();

            constructor
                .NodeValue("content", GetBase64FileContent(файл))
                .CloseTag();
        }

        /// <summary>
        /// A null, empty or whitespace Description is replaced by the file name.
        /// </summary>
        private static string NotEmptyDecription(ПрикрепленныйФайлBase файл)
        {
            if (string.IsNullOrWhiteSpace(файл.Description))
                return файл.Name;
            else
                return файл.Description;
        }

        protected string GetBase64FileContent(ПрикрепленныйФайлBase файл)
        {
            if (fileService == null)
            {
                throw new InvalidOperationException("FileService not available");
            }

            byte[] bytes;
            // A ПрикрепленныйДокументПланаГрафикаЗакупок is read by the hash in its FileInfo;
            // every other file by OwnerType and Id, which needs the file to be an EntityImpl or
            // the cast throws InvalidCastException.
            if (файл is ПрикрепленныйДокументПланаГрафикаЗакупок файлПГ)
            {
                bytes = fileService.GetFileByHash(файлПГ.FileInfo.Hash);  
            }
            else
            {
                bytes = fileService.GetFileByOwner(файл.OwnerType, ((EntityImpl)файл).Id);
            }

            // Second attempt by hash whenever the first lookup returned null and FileInfo carries
            // a non-empty hash.
            if (bytes == null && файл.FileInfo != null && !string.IsNullOrEmpty(файл.FileInfo.Hash))
                bytes = fileService.GetFileByHash(файл.FileInfo.Hash);

            if (bytes == null)
            {
                throw new System.IO.FileNotFoundException();
            }

            return Convert.ToBase64String(bytes);
        }
    }
}
