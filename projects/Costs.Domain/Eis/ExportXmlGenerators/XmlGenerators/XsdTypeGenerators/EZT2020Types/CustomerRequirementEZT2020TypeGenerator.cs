/*
 * Writes the customer-requirement XML element for EZT2020 notices through
 * CustomerRequirementUniversalTypeGenerator, with only the deliveryTime flag turned on.
 */
using Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators.UniversalGens;
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators.EZT2020Types {
    class CustomerRequirementEZT2020TypeGenerator {
        private readonly XmlConstructor constructor;
        private readonly CustomerRequirementUniversalTypeGenerator customerRequirementUniversalTypeGenerator;

        public CustomerRequirementEZT2020TypeGenerator(XmlConstructor constructor) {
            this.constructor = constructor;
            // All other Features flags stay false. So applicationGuarantee, mustPublicDiscussion,
            // delivery places, deliveryTerm and contractPriceFormula are never written, and
            // outside st95 mode one-side rejection uses the plain oneSideRejection element.
            customerRequirementUniversalTypeGenerator = new CustomerRequirementUniversalTypeGenerator(constructor, new CustomerRequirementUniversalTypeGenerator.Features {
                deliveryTime = true,
            });
        }

        public void Generate(string element, Domain.Закупки.ОтправкаЗакупкиInfo отправкаЗакупки) {
            customerRequirementUniversalTypeGenerator.Generate(element, отправкаЗакупки);
        }
    }
}
