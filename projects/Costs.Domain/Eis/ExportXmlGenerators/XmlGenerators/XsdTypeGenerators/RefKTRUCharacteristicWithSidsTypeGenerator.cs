/*
 * Writes the name, numeric type and values of a characteristic into whatever element the caller
 * has already opened, because Generate opens no wrapping tag of its own. The XmlConstructor is
 * supplied once at construction and shared by Generate and Values, so output lands wherever that
 * constructor currently stands.
 */
using Mirivex.Clr;
using Costs.Domain.Характеристики;
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    class RefKTRUCharacteristicWithSidsTypeGenerator
    {
        private readonly XmlConstructor constructor;

        public RefKTRUCharacteristicWithSidsTypeGenerator(XmlConstructor constructor)
        {
            this.constructor = constructor;
        }

        public void Generate(ХарактеристикаОбъектаЗакупки refХар)
        {
            using(constructor.AutoNamespace("http://zakupki.gov.ru/oos/common/1"))
            {
                // The FTP name is used when it has any non-whitespace text; otherwise Наименование
                // is written.
                if (!string.IsNullOrWhiteSpace(refХар.НаименованиеКакНаFtp))
                    constructor.NodeValue("name", refХар.НаименованиеКакНаFtp);
                else
                    constructor.NodeValue("name", refХар.Наименование);

                constructor.NodeValue("type", (int)refХар.Тип);

                Values(refХар);
            }
        }

        private void Values(ХарактеристикаОбъектаЗакупки refХар)
        {
            // Unlike the manual characteristic writer, this values block passes
            // skipEmptyChildItems: true. The values use the same overloads, with qualitative
            // values first.
            using(constructor.AutoTag("values", skipEmptyChildItems: true))
            {
                foreach (var качVal in Maybe.WithEnumerable(refХар.КачественныеЗначения))
                {
                    constructor.KTRUCharacteristicValueWithSidsType("value", качVal);
                }
                foreach (var колVal in Maybe.WithEnumerable(refХар.КоличественныеЗначения))
                {
                    constructor.KTRUCharacteristicValueWithSidsType("value", колVal);
                }
            }
        }
    }
}
