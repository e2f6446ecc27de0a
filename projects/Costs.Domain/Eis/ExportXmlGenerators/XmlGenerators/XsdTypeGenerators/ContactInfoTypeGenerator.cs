/*
 * Writes a customer's contact block through chained XmlConstructor calls, putting each element in
 * either the EPtypes or the common namespace held in the two constants below.
 */
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    internal static class ContactInfoTypeGenerator
    {
        private const string EpTypes = "http://zakupki.gov.ru/oos/EPtypes/1";
        private const string Common = "http://zakupki.gov.ru/oos/common/1";

        /// <summary>
        /// Writes the contact details of the responsible organisation: its address, then the
        /// responsible person (name, e-mail, phone, fax) when one is given. Empty values are left out.
        /// </summary>
        public static void ContactInfoType(this XmlConstructor constructor, Заказчик организация, ОтветственноеЛицо ответственноеЛицо)
        {
            // Both addresses take the same Адрес value; a null organisation gives null here, and
            // NotEmpty skips it, so no address element is written.
            constructor
                .NotEmpty.NodeValue("orgPostAddress", организация?.Адрес, EpTypes)
                .NotEmpty.NodeValue("orgFactAddress", организация?.Адрес, EpTypes);
            if (ответственноеЛицо == null)
            {
                return;
            }
            // Only the name parts go inside contactPersonInfo; lastName and firstName use plain
            // NodeValue, while middleName goes through NotEmpty.
            using (constructor.AutoTag("contactPersonInfo", EpTypes))
            {
                constructor
                    .NodeValue("lastName", ответственноеЛицо.Фамилия, Common)
                    .NodeValue("firstName", ответственноеЛицо.Имя, Common)
                    .NotEmpty.NodeValue("middleName", ответственноеЛицо.Отчество, Common);
            }
            // These run after the using block has closed, so they become siblings of
            // contactPersonInfo rather than its children.
            constructor
                .NotEmpty.NodeValue("contactEMail", ответственноеЛицо.ЭлектроннаяПочта, EpTypes)
                .NotEmpty.NodeValue("contactPhone", ответственноеЛицо.Телефон, EpTypes)
                .NotEmpty.NodeValue("contactFax", ответственноеЛицо.Факс, EpTypes);
        }
    }
}
