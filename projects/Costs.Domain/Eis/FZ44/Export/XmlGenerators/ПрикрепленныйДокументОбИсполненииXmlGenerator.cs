/*
 * Writes one contract execution document by delegating to the attachment generator, which writes
 * into the constructor given at construction. A null document throws ArgumentNullException.
 */
using System;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Eis.FZ44.Export.XmlGenerators.Контракты;
using JetBrains.Annotations;

namespace Costs.Eis.FZ44.Export.XmlGenerators
{
    internal class ПрикрепленныйДокументОбИсполненииXmlGenerator : КонтрактXmlGeneratorBase
    {
        private AttachmentGenerator attachmentGenerator;
        public ПрикрепленныйДокументОбИсполненииXmlGenerator([NotNull] XmlConstructor outputConstructor, AttachmentGenerator attachmentGenerator) : base(outputConstructor)
        {
            this.attachmentGenerator = attachmentGenerator;
        }

        public void GenerateNode([NotNull] ПрикрепленныйДокументОбИсполнении документ)
        {
            // [NotNull] is only an annotation, so the null check is done at runtime here.
            if(документ == null) throw new ArgumentNullException("документ");
            attachmentGenerator.AttachmentExcecution(документ, outputConstructor);
        }
    }
}
