/*
 * Writes a customer's organization fields as sibling elements. The registry number is required,
 * while name, address, INN and KPP go through NotEmpty.
 */
using System;
using Costs.Domain;
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    internal static class OrganizationTypeGenerator
    {
        public static void OrganizationType(this XmlConstructor constructor, Заказчик заказчик)
        {
            // A null or empty registry number throws ArgumentException before anything is written,
            // so this method leaves no partial output on failure.
            if (string.IsNullOrEmpty(заказчик.РеестровыйНомерВСПЗ))
            {
                throw new ArgumentException("Не задан уникальный учетный номер организации (код в СПЗ)");
            }

            // Each call returns the constructor, which is what allows the chain; NotEmpty is
            // applied separately to each of the four optional fields.
            constructor
                .NodeValue("regNum", заказчик.РеестровыйНомерВСПЗ, "http://zakupki.gov.ru/oos/EPtypes/1")
                .NotEmpty.NodeValue("fullName", заказчик.Наименование, "http://zakupki.gov.ru/oos/EPtypes/1")
                .NotEmpty.NodeValue("factAddress", заказчик.Адрес, "http://zakupki.gov.ru/oos/EPtypes/1")
                .NotEmpty.NodeValue("INN", заказчик.ИНН, "http://zakupki.gov.ru/oos/EPtypes/1")
                .NotEmpty.NodeValue("KPP", заказчик.КПП, "http://zakupki.gov.ru/oos/EPtypes/1");
        }
    }
}
