/*
 * Writes a cash-security element for a purchase. The amount is computed from the initial maximum
 * price by the security's own calculation and is followed by the payment procedure and the account
 * details.
 */
using Costs.Domain.Закупки;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    /// <summary>
    /// CmnPaymentGuaranteeInfoType (ЭИС "Тип: «Информация об обеспечении в виде денежных средств»")
    /// </summary>
    internal static class PaymentGuaranteeInfoTypeGenerator
    {
        public static void CmnPaymentGuaranteeInfoType(this XmlConstructor constructor, string elementName, ОбеспечениеЗакупки обеспечениеГарантии, decimal нмцк
            , string кодПоступления = null)
        {
            // A null security means no element at all.
            if (обеспечениеГарантии == null)
            {
                return;
            }

            var размерОбеспечения = обеспечениеГарантии.CalculateРазмерОбеспечения(нмцк);
            // A computed amount of zero or below also suppresses the element; if the calculation
            // gives 0 for the given нмцк, nothing is written.
            if (размерОбеспечения <= 0.0M)
            {
                return;
            }

            using (constructor.AutoTag(elementName, ns: "http://zakupki.gov.ru/oos/common/1"))
            {
                constructor.Decimal("amount", размерОбеспечения);

                constructor.NodeValue("procedureInfo", обеспечениеГарантии.ПорядокВнесенияДенежныхСредств);

                // кодПоступления defaults to null and is handed to the account helper as it is.
                NotificationXmlGeneratorHelper.PaymentPropertys(constructor, "account", обеспечениеГарантии.ПлатежныеРеквизиты, кодПоступления);
            }
        }
    }
}
