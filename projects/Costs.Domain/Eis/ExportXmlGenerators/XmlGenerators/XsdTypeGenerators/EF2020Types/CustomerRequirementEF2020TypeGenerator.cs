/*
 * Writes the customer-requirement XML element for EF2020 notices by passing every call to a
 * CustomerRequirementUniversalTypeGenerator that has six of its seven Features flags turned on.
 */
using Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators.UniversalGens;
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators.EF2020Types {
    class CustomerRequirementEF2020TypeGenerator {
        private readonly XmlConstructor constructor;
        private readonly CustomerRequirementUniversalTypeGenerator customerRequirementUniversalTypeGenerator;

        public CustomerRequirementEF2020TypeGenerator(XmlConstructor constructor) {
            this.constructor = constructor;
            // Features is a struct, so deliveryTime is left false here. The delivery period
            // therefore goes out as the raw СрокиПоставки text in deliveryTerm, not as a parsed
            // day count. st95 picks the oneSideRejectionSt95 element name.
            customerRequirementUniversalTypeGenerator = new CustomerRequirementUniversalTypeGenerator(constructor, new CustomerRequirementUniversalTypeGenerator.Features {
                applicationGuarantee = true,
                mustPublicDiscussion = true,
                deliveryPlacesInfo = true,
                deliveryTerm = true,
                contractPriceFormula = true,
                st95 = true,
            });
        }

        public void Generate(string element, Domain.Закупки.ОтправкаЗакупкиInfo отправкаЗакупки) {
            customerRequirementUniversalTypeGenerator.Generate(element, отправкаЗакупки);
        }
    }
}
