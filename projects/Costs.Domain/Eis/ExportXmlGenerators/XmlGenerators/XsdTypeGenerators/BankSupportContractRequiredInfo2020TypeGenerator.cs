/*
 * Writes the bank and treasury contract support element through an extension method on
 * XmlConstructor. It writes nothing when the input is null or when neither support flag is set.
 * When at least one flag is true, it opens the element and writes only the flags that are true.
 * Bank support becomes a single boolean child, and treasury support becomes a nested block holding
 * its flag and the mapped treasury support type code.
 */
using Costs.Domain.Закупки;
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    /// <summary>
    /// Генератор элемента bankSupportContractRequiredInfo.
    /// </summary>
    internal static class BankSupportContractRequiredInfo2020TypeGenerator
    {
        public static void BankSupportContractRequiredInfo2020Type(this XmlConstructor constructor, string element, БанкКазначСопровождениеКонтракта? bankSupportContractRequiredInfo)
        {
            if (bankSupportContractRequiredInfo is null)
                return;

            bool банковскоеСопровождение = bankSupportContractRequiredInfo.БанковскоеСопровождение;
            bool казначейскоеСопровождение = bankSupportContractRequiredInfo.КазначейскоеСопровождение;
            // If both flags are false the element would have no children, so it is skipped rather
            // than written empty.
            if (!банковскоеСопровождение && !казначейскоеСопровождение)
                return;

            using (constructor.AutoTag(element, baseXsdNs: "http://zakupki.gov.ru/oos/common/1"))
            {
                // False flags are never written as false. For example, bank=false and
                // treasury=true yields only treasurySupportContractInfo inside the element.
                if (банковскоеСопровождение)
                    constructor.Bool("bankSupportContractRequired", банковскоеСопровождение);
                if (казначейскоеСопровождение)
                {
                    using (constructor.AutoTag("treasurySupportContractInfo"))
                    {
                        constructor.Bool("treasurySupportContractRequired", казначейскоеСопровождение);
                        // The type code is written whenever treasury support is on, whatever the
                        // bank flag is.
                        constructor.NodeValue("treasurySupportContractType", bankSupportContractRequiredInfo.ТипКазначейскогоСопровождения.MapEisCode());
                    }
                }
            }
        }
    }
}
