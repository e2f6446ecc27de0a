/*
 * Writes a contract's execution documents grouped by document type. Each type gets its own wrapper
 * element, and each file in a group is handed to the single-document generator. Both generators
 * share one constructor and one attachment generator, so every node lands in the same output at
 * the current position.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Eis.FZ44.Export.XmlGenerators.Контракты;
using JetBrains.Annotations;

namespace Costs.Eis.FZ44.Export.XmlGenerators
{
    internal class ПрикрепленныйДокументОбИсполненииListXmlGenerator : КонтрактXmlGeneratorBase
    {
        private readonly ПрикрепленныйДокументОбИсполненииXmlGenerator _прикрепленныйДокументXmlGenerator;

        #region Static

        /// <summary>
        /// Maps each document type to its wrapper element name. A type absent from this map makes
        /// GetXmlNodeName throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<ТипПрикрепленногоДокументаОбИсполнении, string> Dictionary =
            new Dictionary<ТипПрикрепленногоДокументаОбИсполнении, string>
            {
                { ТипПрикрепленногоДокументаОбИсполнении.Расторжение, "terminationDocuments" },
                { ТипПрикрепленногоДокументаОбИсполнении.ОплатаИлиНачислениеНеустойки, "paymentDocuments" },
                { ТипПрикрепленногоДокументаОбИсполнении.Приемка, "receiptDocuments" },
                { ТипПрикрепленногоДокументаОбИсполнении.СтранаПроисхождения, "productOriginDocuments" },
                { ТипПрикрепленногоДокументаОбИсполнении.РезультатЭкпертизы, "examinationResultsDocuments" }
            };

        #endregion

        public ПрикрепленныйДокументОбИсполненииListXmlGenerator([NotNull] XmlConstructor outputConstructor, AttachmentGenerator attachmentGenerator)
            : base(outputConstructor)
        {
            _прикрепленныйДокументXmlGenerator = new ПрикрепленныйДокументОбИсполненииXmlGenerator(outputConstructor, attachmentGenerator);
        }

        public void GenerateNodes(IEnumerable<ПрикрепленныйДокументОбИсполнении> документы)
        {
            // A null collection writes nothing. An empty one also writes nothing, because it forms
            // no groups.
            if (документы == null)
                return;

            // Groups are sorted by the enum key's value, not by input order. For example, receipt
            // documents and termination documents are emitted in enum order whatever order they
            // arrived in.
            foreach (var documentGroup in документы.GroupBy(x => x.ТипПрикрепленногоДокументаОбИсполнении).OrderBy(x => x.Key))
            {
                OpenTag(GetXmlNodeName(documentGroup.Key));
                // The helper gets the whole group, and the callback casts each file back with
                // "as". A file of another type becomes null, and GenerateNode then throws
                // ArgumentNullException.
                ВыгрузкаЧерезФайловоеХранилищеHelper.CreateAttachmentTags(documentGroup, файл => _прикрепленныйДокументXmlGenerator.GenerateNode(файл as ПрикрепленныйДокументОбИсполнении));
                CloseTag();
            }
        }

        private static string GetXmlNodeName(ТипПрикрепленногоДокументаОбИсполнении item)
        {
            return Dictionary[item];
        }
    }
}
