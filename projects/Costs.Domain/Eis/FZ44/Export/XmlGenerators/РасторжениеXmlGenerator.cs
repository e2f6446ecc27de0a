/*
 * Writes the "termination" element for a contract termination. Its children are the paid amount,
 * the termination date and the reason text, then reason and document nodes looked up by code in
 * embedded reference data, then an optional decision date. A null termination writes nothing. Each
 * lookup reads the embedded data again. A code that matches nothing, or matches no actual reason,
 * simply leaves its node out.
 */
using System;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using JetBrains.Annotations;

namespace Costs.Eis.FZ44.Export.XmlGenerators
{
    public class РасторжениеXmlGenerator
    {
        private readonly XmlConstructor _outputConstructor;

        public РасторжениеXmlGenerator([NotNull] XmlConstructor outputConstructor)
        {
            // A null constructor is rejected here, so GenerateNode never has to check it.
            if (outputConstructor == null) throw new ArgumentNullException("outputConstructor");
            _outputConstructor = outputConstructor;
        }

        public void GenerateNode(Расторжение расторжение)
        {
            if (расторжение == null)
                return;

            _outputConstructor.OpenTag("termination");
            _outputConstructor.Decimal("paid", расторжение.ФактическиОплаченоЗаказчиком);
            _outputConstructor.Date("terminationDate", расторжение.ДатаРасторженияКонтракта);
            _outputConstructor.NodeValue("reasonInfo", расторжение.ПричинаРасторженияКонтрактаДопТекст);
            // An unknown code, or a code whose reason is not actual, yields null, and
            // AppendReasonNode then writes nothing.
            AppendReasonNode(FindПричинаРасторженияКонтракта(расторжение.ПричинаРасторженияКонтрактаCode));
            AppendDocTerminationNode(расторжение);
            // decisionDate is written only when ДатаРешения has a value.
            if (расторжение.ДатаРешения.HasValue)
                _outputConstructor.Date("decisionDate", расторжение.ДатаРешения.Value);
            _outputConstructor.CloseTag();
        }

        private ПричинаРасторженияКонтракта FindПричинаРасторженияКонтракта(string причинаРасторженияКонтрактаCode)
        {
            // Only entries marked Actual match. If several match, the first in reader order wins.
            return new EmbeddedDataReader().ReadПричинаРасторженияКонтракта().Where(x => x.Code == причинаРасторженияКонтрактаCode && x.Actual).FirstOrDefault();
        }

        private void AppendReasonNode(ПричинаРасторженияКонтракта причина)
        {
            if (причина == null)
                return;
            _outputConstructor.OpenTag("reason");
            _outputConstructor.NodeValue("code", причина.Code);
            _outputConstructor.NodeValue("name", причина.Name);
            _outputConstructor.CloseTag();
        }

        private void AppendDocTerminationNode(Расторжение расторжение)
        {
            // Without a document code the docTermination node is skipped.
            if (string.IsNullOrEmpty(расторжение.ПричинаРасторженияКонтрактаДокументCode))
                return;
            // The document code is searched across the documents of all reasons, not only the
            // chosen reason, and with no Actual filter. If two reasons list the same code, the
            // first in reader order wins.
            var docTermination = new EmbeddedDataReader().ReadПричинаРасторженияКонтракта().SelectMany(x => x.Documents).Where(x => x.Code == расторжение.ПричинаРасторженияКонтрактаДокументCode).FirstOrDefault();
            if (docTermination == null)
                return;
            
            _outputConstructor.OpenTag("docTermination");
            _outputConstructor.NodeValue("code", docTermination.Code);
            _outputConstructor.NodeValue("name", docTermination.Name);
            // documentDate is always written once docTermination exists. documentNum is added only
            // when it is not blank.
            _outputConstructor.Date("documentDate", расторжение.ДатаДокумента);
            if (!string.IsNullOrWhiteSpace(расторжение.НомерДокумента))
            {
                _outputConstructor.NodeValue("documentNum", расторжение.НомерДокумента);
            }
            _outputConstructor.CloseTag();
        }
    }
}
