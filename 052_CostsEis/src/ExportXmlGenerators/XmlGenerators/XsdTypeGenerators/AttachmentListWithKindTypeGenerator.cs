using System.Collections.Generic;
using Costs.Domain;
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
        /// The kind code of a file is the number of its attached-file type.
        /// </summary>
        private static string KindCode(ТипПрикрепленногоФайла тип)
        {
            return ((int)тип).ToString();
        }
    }
}
