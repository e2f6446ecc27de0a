/*
 * Writes the "obligationsTermination" element for a contract's obligation termination into the
 * supplied XmlConstructor. The reason code is read from the EisCode attribute on the reason enum
 * value, then the date and an optional note are written. At most one attached file is exported, in
 * a wrapper whose tag depends on the reason. A null termination writes nothing.
 */
using System;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Services;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Eis.FZ44.Export.XmlGenerators
{
    internal class ПрекращениеОбязательствXmlGenerator
    {
        private readonly XmlConstructor _outputConstructor;
        private readonly AttachmentGenerator _attachmentGenerator;

        public ПрекращениеОбязательствXmlGenerator([NotNull] XmlConstructor outputConstructor, AttachmentGenerator attachmentGenerator)
        {
            if (outputConstructor == null)
            {
                throw new ArgumentNullException("outputConstructor");
            }
            _outputConstructor = outputConstructor;

            _attachmentGenerator = attachmentGenerator;
        }

        public void GenerateNode(Domain.Контракты.ПрекращениеОбязательств прекращениеОбязательств)
        {
            if(прекращениеОбязательств == null)
                return;

            using (_outputConstructor.AutoTag("obligationsTermination"))
            {
                // The code comes from the EisCodeAttribute on the reason value, not from the enum
                // name.
                var код = прекращениеОбязательств.ПричинаПрекращенияОбязательств.GetAttribute<Domain.EisMappings.EisCodeAttribute>().Code;
                
                _outputConstructor.NodeValue("reason", код);
                _outputConstructor.Date("terminationDate", прекращениеОбязательств.ДатаПрекращения);

                if(!string.IsNullOrEmpty(прекращениеОбязательств.Примечание))
                {
                    _outputConstructor.NodeValue("addInformation", прекращениеОбязательств.Примечание);
                }

                // Only the first file is exported; any others are not written.
                var файл = прекращениеОбязательств.Файлы.FirstOrDefault();
                if (файл != null)
                {
                    // Termination because of the supplier's death uses its own wrapper tag; every
                    // other reason uses "docTermination".
                    var tag = прекращениеОбязательств.ПричинаПрекращенияОбязательств == Domain.Контракты.ПричинаПрекращенияОбязательств.СмертьПоставщика
                        ? "docTerminationSupplierDeath"
                        : "docTermination";

                    using (_outputConstructor.AutoTag(tag))
                    {
                        // The attachment content is written in the types namespace inside the
                        // chosen wrapper.
                        _attachmentGenerator.Attachment(файл, _outputConstructor, "http://zakupki.gov.ru/oos/types/1");
                    }
                }
            }
        }
    }
}
