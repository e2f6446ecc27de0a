/*
 * Builds the notification XML document from a procurement submission (ОтправкаЗакупкиInfo). Create
 * rejects joint purchases, opens the root element, and lets a helper write the common notification
 * elements. It then writes the notificationInfo sections in a fixed order and, last, the optional
 * modification block. Every section appends to the one XmlConstructor field, so output depends on
 * call order and on which tag is open at the time. Purchase objects take either a drug branch or a
 * non-drug branch, and callbacks supply KTRU/OKPD lookups and drug dosage text to the item
 * generators.
 */
namespace Costs.Eis.FZ44.Export.XmlGenerators.Извещения
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using Costs.ClientApi.ExternalServices.Interfaces;
    using Costs.Domain.Закупки;
    using Costs.Domain.ЛекарственныеПрепараты;
    using Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators;
    using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;
    using Costs.Eis.FZ44.Export.XmlGenerators.Helpers;
    using Costs.Domain.Interfaces;
    using Costs.Domain.ReadonlyСправочники;
    using Costs.Domain.Изменения;
    using ОкпдInfo = Costs.Eis.FZ44.Export.XmlGenerators.Helpers.ОкпдInfo;
    using СпецификацияЗакупки = Costs.Domain.Закупки.СпецификацияЗакупки;
    using Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators.EF2020Types;

    public class EF2020Generator : IИзвещениеXmlGenerator
    {
        /// <summary>
        /// Root element name passed to CreateRootNode at the start of Create.
        /// </summary>
        private static readonly string ИмяЭлементаИзвещения = "epNotificationEF2020";

        /// <summary>
        /// Shared by every generator built in this class, so all sections write into the same
        /// document and nesting follows the tags currently open on it.
        /// </summary>
        private readonly XmlConstructor constructor;
        private readonly Notification2020CommonInfoTypeGenerator notification2020CommonInfoTypeGenerator;
        private readonly AttachmentGenerator attachmentGenerator;
        private readonly IКтруLookupService поискКТРУService;
        private readonly ЕдиницаИзмеренияЛекарстваHelper _единицаИзмеренияЛекарстваHelper;

        public EF2020Generator(
            IFileService fileService,
            IКтруLookupService поискКТРУService,
            OkeiService okeiService)
        {
            // The namespace URI given here is the one the constructor uses for the elements it
            // creates.
            this.constructor = new XmlConstructor("http://zakupki.gov.ru/oos/EPtypes/1");
            // Built on the same constructor so the common-info elements land in this document
            // rather than a separate one.
            notification2020CommonInfoTypeGenerator = new Notification2020CommonInfoTypeGenerator(this.constructor);
            // Attachments are written under an element named attachmentInfo.
            attachmentGenerator = new AttachmentGenerator(fileService) { RootTag = "attachmentInfo" };
            this.поискКТРУService = поискКТРУService;
            // Used only through GetДозировка, the dosage callback handed to the drug item
            // generator.
            _единицаИзмеренияЛекарстваHelper = new ЕдиницаИзмеренияЛекарстваHelper(okeiService);
        }

        /// <summary>
        /// Создание xml из объекта
        /// </summary>
        public XmlDocument Create(ОтправкаЗакупкиInfo отправкаЗакупки)
        {
            Закупка закупка = отправкаЗакупки.Закупка;
            // Only purchases whose СовместныеТорги is Нет go on; any other value throws before the
            // root node is created, so no partial XML is produced.
            if (закупка.ExplicitSpecifiedПланированиеЗакупки.СовместныеТорги != СовместныеТорги.Нет)
            {
                throw new NotSupportedException("Совместные торги не поддерживаются");
            }
            // The root has to exist before the helper call below, because the helper appends its
            // elements to whatever the constructor has open.
            constructor.CreateRootNode(ИмяЭлементаИзвещения);
            // The last argument tells the helper which document-type kind this notification is.
            NotificationXmlGeneratorHelper.Notification2020TypeInnerElements(constructor, 
                                                                             отправкаЗакупки,
                                                                             notification2020CommonInfoTypeGenerator,
                                                                             attachmentGenerator,
                                                                             AttachmentListWithKindTypeGenerator.nsiEPDocTypeObjectName.epNotificationEF2020);
            // AutoTag closes the element when the using block ends, so the section calls below
            // become children of notificationInfo in exactly this order; reordering them reorders
            // the output.
            using (constructor.AutoTag("notificationInfo"))
            {
                ProcedureInfo(отправкаЗакупки, закупка);
                ContractConditionsInfo(отправкаЗакупки);
                CustomerRequirementsInfo(отправкаЗакупки);
                PurchaseObjectsInfo(отправкаЗакупки);
                PreferencesInfo(отправкаЗакупки);
                RequirementsInfo(отправкаЗакупки);
                Flags(отправкаЗакупки);
            }
            // Called after notificationInfo is closed, so modificationInfo becomes a sibling of it
            // under the root rather than a child.
            EFModifications(отправкаЗакупки.Изменение);
            return constructor.Document;
        }

        /// <summary>
        /// The typical contract number is passed only when НуженНомерТиповогоКонтракта is true;
        /// otherwise the helper receives null.
        /// </summary>
        private void ContractConditionsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
        {
            Закупка закупка = отправкаЗакупки.Закупка;
            using (constructor.AutoTag("contractConditionsInfo"))
            {
                NotificationXmlGeneratorHelper.ContractConditions2020Type(constructor,
                                                                          закупка.ExplicitSpecifiedПланированиеЗакупки.ОриентировочнаяНМЦК,
                                                                          закупка.ExplicitSpecifiedПланированиеЗакупки.УказатьФормулуЦены,
                                                                          отправкаЗакупки.НуженНомерТиповогоКонтракта ?
                                                                              закупка.НомерТиповогоКонтракта :
                                                                              null);
            }
        }

        private void ProcedureInfo(ОтправкаЗакупкиInfo отправкаЗакупки, Закупка закупка)
        {
            // With no procedure information, no procedureInfo element is written at all.
            if (закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки != null)
            {
                using (constructor.AutoTag("procedureInfo"))
                {
                    using (constructor.AutoTag("collectingInfo"))
                    {
                        // A missing end date is not skipped: GetValueOrDefault turns null into the
                        // default DateTime, and that value is written as endDT.
                        constructor.DateTime("endDT", закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки.ДатаВремяОкончанияПодачиЗаявокLocal.GetValueOrDefault());
                    }
                    // When ПроведениеАукциона is null, the ?. operator passes a null date to Date.
                    constructor.Date("summarizingDate", закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки.ПроведениеАукциона?.ДатаПодведенияИтоговLocal);
                    constructor.NotEmpty.NodeValue("additionalInfo",
                       закупка.ExplicitSpecifiedПланированиеЗакупки.ИнформацияОПроцедуреЗакупки.ДопИнфОЗаключенииКонтракта);
                }
            }
        }

        /// <summary>
        /// Writes nothing when the submission carries no change (изменение is null); otherwise
        /// writes modificationInfo from the change's description and reason.
        /// </summary>
        private void EFModifications(ИзменениеВИзвещении изменение)
        {
            if (изменение == null)
            {
                return;
            }
            Notification2020ModificationTypeGenerator.Notification2020Modification(constructor,
                                "modificationInfo", 
                                 изменение.Описание,
                                 изменение.ПричинаИзменения);
        }

        private void Flags(ОтправкаЗакупкиInfo отправкаЗакупки)
        {
            using (constructor.AutoTag("flags"))
            {
                // Written on every call, whether the value is true or false.
                constructor.Bool("purchaseObjectsCh9St37", отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.ДляНормальногоЖизнеобеспечения);
            }
        }

        private void PreferencesInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
        {
            // The generator is built first only so PreferencesExist can be checked; when it is
            // false the whole preferensesInfo element is omitted. The tag names are used as they
            // are spelled.
            var notificationPreferencesGenerator = new NotificationPreferencesGenerator(constructor, отправкаЗакупки);

            if (!notificationPreferencesGenerator.PreferencesExist)
            {
                return;
            }

            using (constructor.AutoTag("preferensesInfo"))
            {
                notificationPreferencesGenerator.Generate("preferenseInfo");
            }
        }

        private void RequirementsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
        {
            // Same pattern as preferences: requirementsInfo is written only when RequirementsExist
            // is true.
            var notificationRequirementsGenerator = new NotificationRequirementsGenerator(constructor, отправкаЗакупки, true);
            if (!notificationRequirementsGenerator.RequirementsExist)
            {
                return;
            }

            using (constructor.AutoTag("requirementsInfo"))
            {
                notificationRequirementsGenerator.Generate("requirementInfo");
            }
        }

        private void PurchaseObjectsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
        {
            using (constructor.AutoTag("purchaseObjectsInfo"))
            {
                // Exactly one of drugPurchaseObjectsInfo or notDrugPurchaseObjectsInfo is written,
                // chosen by ОбъектыЗакупкиЛекарственныеПрепараты.
                if (отправкаЗакупки.ОбъектыЗакупкиЛекарственныеПрепараты)
                {
                    DrugPurchaseObjectsInfo(отправкаЗакупки);
                }
                else
                {
                    NotDrugPurchaseObjectsInfo(отправкаЗакупки);
                }
            }
        }

        private void NotDrugPurchaseObjectsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
        {
            using (constructor.AutoTag("notDrugPurchaseObjectsInfo"))
            {
                // GetОкпдInfoByСпецификация is passed as a callback, so the item generator can
                // look up classification data for each specification through the injected KTRU
                // service.
                PurchaseObjects2020TypeGenerator.PurchaseObjects2020InnerElements(constructor,
                                             отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации,
                                             отправкаЗакупки.Нмцк,
                                             отправкаЗакупки.НевозможноОпределитьКоличество,
                                             GetОкпдInfoByСпецификация,
                                             отправкаЗакупки.РазмещаетУполномоченныйОрган,
                                             отправкаЗакупки.Закупка.Заказчик);
                // In the non-drug branch quantityUndefined is always written after the items, even
                // when it is false; the drug branch writes it only when true.
                constructor.Bool("quantityUndefined", отправкаЗакупки.НевозможноОпределитьКоличество);
            }
        }

        private ОкпдInfo GetОкпдInfoByСпецификация(СпецификацияЗакупки спец)
        {
            // Delegates to КтруSearchHelper with the service injected in the constructor.
            return КтруSearchHelper.GetОкпдInfoByСпецификация(спец, поискКТРУService);
        }

        private void DrugPurchaseObjectsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
        {
            using (constructor.AutoTag("drugPurchaseObjectsInfo"))
            {
                var drugPurchaseObjectsInfoGenerator = new PurchaseDrugObjectsInfoGenerator(constructor);
                drugPurchaseObjectsInfoGenerator.Generate(отправкаЗакупки.Закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации,
                                                          отправкаЗакупки.НевозможноОпределитьКоличество,
                                                          отправкаЗакупки.Закупка.Заказчик,
                                                          отправкаЗакупки.ВыводитьТорговоеНаименованиеЛекарства,
                                                          GetДозировка);
                // Unlike the non-drug branch, a false value produces no quantityUndefined element
                // here.
                if (отправкаЗакупки.НевозможноОпределитьКоличество)
                {
                    constructor.Bool("quantityUndefined", отправкаЗакупки.НевозможноОпределитьКоличество);
                }
            }
        }

        private string GetДозировка(ЛекарственныйПрепаратBase препарат)
        {
            // Dosage text is produced by the helper built from the OKEI service.
            return _единицаИзмеренияЛекарстваHelper.GetДозировкаInfo(препарат);
        }

        private void CustomerRequirementsInfo(ОтправкаЗакупкиInfo отправкаЗакупки)
        {
            using (constructor.AutoTag("customerRequirementsInfo"))
            {
                // A new generator is created on every call, and it writes its
                // customerRequirementInfo elements inside the customerRequirementsInfo tag opened
                // above.
                var customerRequirementEF2020TypeGenerator = new CustomerRequirementEF2020TypeGenerator(constructor);
                customerRequirementEF2020TypeGenerator.Generate("customerRequirementInfo", отправкаЗакупки);
            }
        }

       }
}
