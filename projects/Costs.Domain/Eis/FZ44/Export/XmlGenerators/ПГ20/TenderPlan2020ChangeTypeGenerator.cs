/*
 * Export ignores the given plan and returns whatever document the shared constructor already
 * holds; it writes no nodes itself.
 */
using System.Xml;
using Costs.Domain;
using Costs.Domain.ПГ20;
using JetBrains.Annotations;

namespace Costs.Eis.FZ44.Export.XmlGenerators.ПГ20
{
    public class TenderPlan2020ChangeTypeGenerator : XmlGeneratorBase
    {
        public TenderPlan2020ChangeTypeGenerator([NotNull] XmlConstructor outputConstructor) : base(outputConstructor, new КодСпособаЗакупкиВЕисResolver())
        {
        }

        public XmlDocument Export(ПланГрафикЗакупок планГрафикЗакупок)
        {
            return constructor.Document;
        }
    }
}
