using Costs.Domain.Закупки;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    /// <summary>
    /// contractGuaranteePaymentInfoType (ЭИС "Тип: «Информация об обеспечении исполнения контракта»")
    /// </summary>
    internal static class ContractGuaranteePaymentInfoTypeGenerator
    {
        /// <summary>
        /// Writes the contract guarantee in the order of the scheme class: amount, account,
        /// procedure, the share when the guarantee is given in shares, then the delivery and
        /// service guarantees when they have an amount or a share.
        /// </summary>
        public static void ContractGuaranteePaymentInfo(this XmlConstructor constructor, string elementName, ОбеспечениеЗакупки обеспечение, decimal нмцк,
            bool контрактВДолях, decimal? контрактДоля, decimal? контрактСумма,
            bool доставкаВДолях, decimal? доставкаДоля, decimal? доставкаСумма,
            bool обслуживаниеВДолях, decimal? обслуживаниеДоля, decimal? обслуживаниеСумма,
            string кодПоступления = null)
        {
            if (обеспечение == null)
            {
                return;
            }

            using (constructor.AutoTag(elementName))
            {
                constructor.Decimal("amount", контрактСумма ?? обеспечение.CalculateРазмерОбеспечения(нмцк));
                NotificationXmlGeneratorHelper.PaymentPropertys(constructor, "account", обеспечение.ПлатежныеРеквизиты, кодПоступления);
                constructor.NodeValue("procedureInfo", обеспечение.ПорядокВнесенияДенежныхСредств);
                if (контрактВДолях)
                {
                    constructor.Decimal("part", контрактДоля, nonZero: true);
                }

                Guarantee(constructor, "deliveryGuarantee", доставкаВДолях, доставкаДоля, доставкаСумма);
                Guarantee(constructor, "serviceGuarantee", обслуживаниеВДолях, обслуживаниеДоля, обслуживаниеСумма);
            }
        }

        private static void Guarantee(XmlConstructor constructor, string elementName, bool вДолях, decimal? доля, decimal? сумма)
        {
            if ((сумма ?? 0m) == 0m && (!вДолях || (доля ?? 0m) == 0m))
            {
                return;
            }

            using (constructor.AutoTag(elementName))
            {
                constructor.Decimal("amount", сумма, nonZero: true);
                if (вДолях)
                {
                    constructor.Decimal("part", доля, nonZero: true);
                }
            }
        }
    }
}
