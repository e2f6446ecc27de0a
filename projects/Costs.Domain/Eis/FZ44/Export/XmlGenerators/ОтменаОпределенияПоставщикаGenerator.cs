/*
 * Builds the cancellation notice for a purchase's supplier selection as an XML document with the
 * root "fcsNotificationCancel". Create writes the sections in a fixed order into the inherited
 * shared constructor: identification, purchase number, publication date, cancellation reason,
 * optional additional information, then attachments. It returns the constructor's document. The
 * attachment generator gets the file service so that each attached file can be written.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.FZ44.Export.XmlGenerators.Generic;

namespace Costs.Eis.FZ44.Export.XmlGenerators
{
    public class ОтменаОпределенияПоставщикаGenerator : XmlGeneratorBase
    {
        private readonly AttachmentGenerator attachmentGenerator;
        private readonly ЛекарственныеПрепаратыИсполнениеXmlGenerator лекарственныеПрепаратыXmlGenerator;
        private readonly IСпособЗакупкиService способЗакупкиService;

        public ОтменаОпределенияПоставщикаGenerator(IFileService fileService,
            IСпособЗакупкиService способЗакупкиService,
            IКодСпособаЗакупкиВЕисResolver кодСпособаЗакупкиВЕисПоЗакупкеResolver, OkeiService okeiService)
            : base(кодСпособаЗакупкиВЕисПоЗакупкеResolver)
        {
            // Built once per generator and reused for every attachment that Create writes.
            attachmentGenerator = new AttachmentGenerator(fileService);
            this.способЗакупкиService = способЗакупкиService;
            лекарственныеПрепаратыXmlGenerator = new ЛекарственныеПрепаратыИсполнениеXmlGenerator(constructor, okeiService);
        }


        public XmlDocument Create(Закупка закупка,
                                              Извещения.ИнформацияОбОтменеОпределенияПоставщика изменение,
                                              ICollection<ПрикрепленныйФайлВЗакупке> файлы)
        {
            constructor.CreateRootNode("fcsNotificationCancel");

            // The predicate passed here returns false for every item it is given.
            IdInfo(new ОтправкаЗакупкиInfo(закупка, _ => false, 0), null);

            PurchaseNumber(закупка, null);
            // When the purchase's planning has no publication date, today's date is used instead.
            constructor.DateTimeWithTrancatedTime("docPublishDate", закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации ?? System.DateTime.Today);

            // ReasonBody writes its nodes at the current position, so the reason must be bracketed
            // by this open and the close below to end up inside cancelReason.
            constructor.OpenTag("cancelReason");
            ReasonBody(изменение.ПричинаИзменения);
            constructor.CloseTag();

            constructor.NotEmpty.NodeValue("addInfo", изменение.ДополнительнаяИнформация);

            Attachments(файлы);

            return constructor.Document;
        }

        private void Attachments(ICollection<ПрикрепленныйФайлВЗакупке> вложения)
        {
            constructor.OpenTag("attachments");

            foreach (var вложение in вложения)
            {
                // Every attachment is written with the same types namespace.
                attachmentGenerator.Attachment(вложение, constructor, "http://zakupki.gov.ru/oos/types/1");                
            }

            constructor.CloseTagDelEmpty();
        }
    }
}
