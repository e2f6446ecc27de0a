using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr.Standard;
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    /// <summary>
    /// Writes the attachments of a 2020 notice, each with its document kind (docKindInfo), for the
    /// notice document named by objectName.
    /// </summary>
    internal class AttachmentListWithKindTypeGenerator
    {
        /// <summary>
        /// The notice documents whose attachments carry a document kind.
        /// </summary>
        public enum nsiEPDocTypeObjectName
        {
            epNotificationEF2020,
            epNotificationEOK2020,
            epNotificationEZK2020,
            epNotificationEZT2020
        }

        private readonly AttachmentGenerator attachmentGenerator;
        private readonly XmlConstructor constructor;
        private readonly nsiEPDocTypeObjectName objectName;

        public AttachmentListWithKindTypeGenerator(AttachmentGenerator attachmentGenerator, XmlConstructor constructor, nsiEPDocTypeObjectName objectName)
        {
            this.attachmentGenerator = attachmentGenerator;
            this.constructor = constructor;
            this.objectName = objectName;
        }

        public nsiEPDocTypeObjectName ObjectName => objectName;

        public void Generate(IEnumerable<ПрикрепленныйФайлВЗакупке> файлы)
        {
            if (файлы == null)
            {
                return;
            }
            foreach (var файл in файлы)
            {
                attachmentGenerator.AttachmentWithKind(файл, constructor, KindCode(файл.Тип));
            }
        }

        /// <summary>
        /// The kind code of a file is the code of the EIS notice document type (nsiEPDocType) that
        /// bears the file type's name for this notice document; null when the directory has none.
        /// </summary>
        private string KindCode(ТипПрикрепленногоФайла тип)
        {
            var имя = тип.GetDescription();
            return new EmbeddedDataReader().ReadТипДокументаИзвещенияЕИС()
                .Where(x => x.ИмяЭлементаИзвещения == objectName.ToString())
                .FirstOrDefault(x => string.Equals(x.Описание?.Trim(), имя, StringComparison.OrdinalIgnoreCase))?.Код;
        }
    }
}
