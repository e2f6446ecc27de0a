/*
 * Writes the organization fields of a 2020 tender plan for either a customer or a trading
 * organizer. Both are wrapped in ИнформацияОбОрганизации and passed to one private writer. Nodes
 * go at the constructor's current position, so the caller must already have opened the enclosing
 * tag, as the commonInfo generator does.
 */
using System.Xml;
using Costs.Domain;
using Costs.Domain.ПГ20;
using JetBrains.Annotations;

namespace Costs.Eis.FZ44.Export.XmlGenerators.ПГ20
{
    public class TenderPlan2020OrganizationTypeGenerator : XmlGeneratorBase
    {
        private string ns = "http://zakupki.gov.ru/oos/TPtypes/1";
        private string nsBase = "http://zakupki.gov.ru/oos/base/1";

        public TenderPlan2020OrganizationTypeGenerator([NotNull] XmlConstructor outputConstructor) : base(outputConstructor, new КодСпособаЗакупкиВЕисResolver())
        {
        }

        public XmlDocument Export(Заказчик заказчик)
        {
            zfcs_purchasePlanOrganizationType(new ИнформацияОбОрганизации(заказчик));
            return constructor.Document;
        }

        public XmlDocument Export(ОрганизаторТоргов организаторТоргов)
        {
            zfcs_purchasePlanOrganizationType(new ИнформацияОбОрганизации(организаторТоргов));
            return constructor.Document;
        }

        private void zfcs_purchasePlanOrganizationType(ИнформацияОбОрганизации информацияОбОрганизации)
        {
            // regNum is written through plain NodeValue, while most of the other fields go through
            // NotEmpty.
            NodeValue("regNum", информацияОбОрганизации.РеестровыйНомерВСПЗ, ns);
            NotEmpty.NodeValue("fullName", информацияОбОрганизации.Наименование, ns);
            NotEmpty.NodeValue("INN", информацияОбОрганизации.ИНН, ns);
            NotEmpty.NodeValue("KPP", информацияОбОрганизации.КПП, ns);
            // The OKTMO classifier element uses ns, and its inner value uses nsBase.
            SimpleNsi("OKTMO", информацияОбОрганизации.ОКТМО, ns, nsBase);
            NotEmpty.NodeValue("factAddress", информацияОбОрганизации.Адрес, ns);
            NotEmpty.NodeValue("phone", информацияОбОрганизации.Телефон, ns);
            NotEmpty.NodeValue("email", информацияОбОрганизации.ЭлектроннаяПочта, ns);
        }
    }
}
