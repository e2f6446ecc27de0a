/*
 * Builds the request-for-quotation export document in one Generate call: a root element, the
 * publishing customer, then the request details, products, conditions, attachments and, for
 * modifications, a reason. All writes go to a single XmlConstructor created with the types
 * namespace as default, and nested sections are bracketed by using blocks around AutoTag.
 * Modification data is written in two places gated by the same IsModification flag: registry and
 * version numbers right after the root, and modificationReason as the last element. Product lines
 * are written per procurement object, choosing an OKPD2 or KTRU element from the object's
 * classifier.
 */
using System;
using System.Xml;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Eis.ExportXmlGenerators.XmlGenerators;
using Mirivex.Clr;

namespace Costs.Eis.FZ44.Export.XmlGenerators
{
    public class ЗапросЦенXmlGenerator : IЗапросЦенXmlGenerator
    {
        private static readonly string ИмяЭлемента = "fcsRequestForQuotation";
        /// <summary>
        /// Created once per generator instance and shared by every write that Generate makes.
        /// </summary>
        private readonly XmlConstructor constructor;
        private readonly AttachmentGenerator attachmentGenerator;

        public ЗапросЦенXmlGenerator( IFileService fileService )
        {
            constructor = new XmlConstructor("http://zakupki.gov.ru/oos/types/1");
            attachmentGenerator = new AttachmentGenerator(fileService);
        }

        public XmlDocument Generate(ОтправкаЗапросаЦенInfo отправкаЗапросаЦенInfo)
        {
            constructor.CreateRootNode(ИмяЭлемента);

            // Only modifications carry the existing registry number and the new version number.
            if (отправкаЗапросаЦенInfo.IsModification)
            {
                constructor.NodeValue("registryNum", отправкаЗапросаЦенInfo.Закупка.ЗапросЦен.RegistryNum);
                constructor.NodeValue("versionNumber", отправкаЗапросаЦенInfo.ModificationVersionNumber);
            }

            using ( constructor.AutoTag("publishOrg") )
            {
                // regNum and the fixed responsibleRole "CU" are always written; the other customer
                // details are passed through NotEmpty.
                constructor.NodeValue("regNum", отправкаЗапросаЦенInfo.Закупка.Заказчик.РеестровыйНомерВСПЗ)
                    .NotEmpty.NodeValue("fullName", отправкаЗапросаЦенInfo.Закупка.Заказчик.Наименование)
                    .NotEmpty.NodeValue("INN", отправкаЗапросаЦенInfo.Закупка.Заказчик.ИНН)
                    .NotEmpty.NodeValue("KPP", отправкаЗапросаЦенInfo.Закупка.Заказчик.КПП)
                    .NotEmpty.NodeValue("OGRN", отправкаЗапросаЦенInfo.Закупка.Заказчик.ОГРН)
                    .NodeValue("responsibleRole", "CU");
            }

            GenerateЗапросЦен(отправкаЗапросаЦенInfo);

            return constructor.Document;
        }

        private void GenerateЗапросЦен(ОтправкаЗапросаЦенInfo отправкаЗапросаЦенInfo)
        {
            var запросЦен = отправкаЗапросаЦенInfo.Закупка.ЗапросЦен;

            constructor.NodeValue("requestObjectInfo", запросЦен.НаименованиеОбъектаЗакупки);

            // Without a responsible person the whole responsibleInfo block is skipped, including
            // place and addInfo, even though those two come from the request itself.
            if ( запросЦен.ОтветственноеЛицо != null )
            {
                using ( constructor.AutoTag("responsibleInfo") )
                {
                    constructor.NodeValue("place", запросЦен.МестоПредоставленияЦеновойИнформации);

                    constructor.OpenTag("contactPerson")
                        .NodeValue("lastName", запросЦен.ОтветственноеЛицо.Фамилия)
                        .NodeValue("firstName", запросЦен.ОтветственноеЛицо.Имя)
                        .NodeValue("middleName", запросЦен.ОтветственноеЛицо.Отчество)
                        .CloseTag();

                    constructor.NodeValue("contactEMail", запросЦен.ОтветственноеЛицо.ЭлектроннаяПочта)
                        .NodeValue("contactPhone", запросЦен.ОтветственноеЛицо.Телефон.SafeTrim())
                        .NotEmpty.NodeValue("contactFax", запросЦен.ОтветственноеЛицо.Факс)
                        .NotEmpty.NodeValue("addInfo", запросЦен.МестоПредоставленияЦеновойИнформацииДопИнфо);
                }
            }

            using ( constructor.AutoTag("procedureInfo") )
            {
                using ( constructor.AutoTag("request") )
                {
                    // GetValueOrDefault turns a missing date into DateTime.MinValue instead of
                    // throwing, so an unset request or purchase period is still written as a date.
                    constructor.DateTime("startDate", запросЦен.RequestStartDate.GetValueOrDefault());
                    constructor.DateTime("endDate", запросЦен.RequestEndDate.GetValueOrDefault());
                }

                using ( constructor.AutoTag("purchase") )
                {
                    constructor.DateTime("startDate", запросЦен.PurchaseStartDate.GetValueOrDefault());
                    constructor.DateTime("endDate", запросЦен.PurchaseEndDate.GetValueOrDefault());
                }
            }

            // Products are written only when object details exist; identity follows after all
            // product elements.
            if ( запросЦен.СведенияОбОбъектеЗакупки != null )
            {
                using ( constructor.AutoTag("products") )
                {
                    constructor.NodeValue("objectInfo", запросЦен.СведенияОбОбъектеЗакупки.ОписаниеОбъектаЗакупки);

                    foreach ( var объектЗакупки in запросЦен.СведенияОбОбъектеЗакупки.ОбъектыЗакупки )
                    {
                        using ( constructor.AutoTag("product") )
                        {
                            GenerateОбъектЗакупки(объектЗакупки);
                        }
                    }

                    constructor.NotEmpty.NodeValue("identity", запросЦен.СведенияОбОбъектеЗакупки.СведенияОпределяющиеИдентичностьИлиОднородностьТРУ);
                }
            }

            using ( constructor.AutoTag("conditions") )
            {
                constructor.NotEmpty.NodeValue("main", запросЦен.ОсновныеУсловияИсполненияКонтракта);
                constructor.NotEmpty.NodeValue("payment", запросЦен.ПорядокОплаты);
                constructor.NotEmpty.NodeValue("contractGuarantee", запросЦен.РазмерОбеспеченияИсполненияКонтракта);
                constructor.NotEmpty.NodeValue("warranty", запросЦен.ТребованияКГарантийномуСрокуТРУ);
                constructor.NotEmpty.NodeValue("delivery", запросЦен.ТребованияКПорядкуПоставкиТРУ);
                constructor.NotEmpty.NodeValue("addInfo", запросЦен.ТребованияКУсловиямИсполненияКонтрактаДопИнфо);
            }

            // The attachments element is opened with isRequired set, unlike the other sections
            // here.
            using ( constructor.AutoTag("attachments", null, isRequired: true) )
            {
                attachmentGenerator.Attachments(отправкаЗапросаЦенInfo.ПрикрепленныеФайлы, constructor, "http://zakupki.gov.ru/oos/types/1");
            }

            // Paired with the check at the top of Generate, so a modification ends with its
            // reason.
            if ( отправкаЗапросаЦенInfo.IsModification )
            {
                constructor.NodeValue("modificationReason", отправкаЗапросаЦенInfo.ModificationReason);
            }
        }

        /// <summary>
        /// Writes one product's content: the classifier element first, then name, OKEI unit and
        /// quantity in that order.
        /// </summary>
        private void GenerateОбъектЗакупки(ОбъектЗакупки объектЗакупки)
        {
            var классификаторКода = объектЗакупки.КлассификаторКода;

            // Both classifiers read their code from the same ОКПД2_КТРУ field; only KTRU also gets
            // characteristics, written inside the KTRU element with references on and reasons and
            // filling instructions off.
            switch ( классификаторКода )
            {
                case КлассификаторКода.ОКПД2:
                    using ( constructor.AutoTag("OKPD2") )
                    {
                        constructor.NodeValue("code", объектЗакупки.ОКПД2_КТРУ);
                    }
                    break;
                case КлассификаторКода.КТРУ:
                    using ( constructor.AutoTag("KTRU") )
                    {
                        constructor.NodeValue("code", объектЗакупки.ОКПД2_КТРУ);

                        // ReSharper disable once RedundantArgumentDefaultValue
                        constructor.Characteristics(объектЗакупки.Характеристики, null, genRef: true, genReasons: false, genCharacteristicsFillingInstruction: false);
                    }
                    break;
                // Any other classifier value stops generation with NotImplementedException
                // carrying the enum name, after the surrounding product element has already been
                // opened.
                default:
                    throw new NotImplementedException(объектЗакупки.КлассификаторКода.ToString());
            }

            constructor.NodeValue("name", объектЗакупки.Наименование);

            constructor.OKEI(объектЗакупки.ЕдиницаИзмерения);
            constructor.Decimal11Digits("quantity", объектЗакупки.Количество);
        }
    }
}
