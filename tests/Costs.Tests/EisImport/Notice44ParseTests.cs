/*
 * Parses an inline 44-FZ notice with XDocumentParser44 and checks the scheme object and file info
 * it returns. It also checks how ContractXmlReader turns a contract product into a specification.
 * Last, it checks how СпецификацииMerger treats a stored item with a known ОКПД when a reloaded
 * item with the same description and quantity but another ОКПД is merged over it. The readers get
 * null for three dependencies and an OkeiService over an empty unit list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.СправочникиНСИ;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Eis.ContractsAndNotifications.FZ44Deserialization;
using Costs.Eis.ContractsAndNotifications.СлияниеСЗакупкамиВБазе;
using Costs.Eis.Scheme.Fz44;
using Xunit;

namespace Costs.Tests.EisImport
{
    /// <summary>
    /// A small 44-FZ export file from the EIS (an electronic-auction notice of the 2020 scheme), read by
    /// the 44 parser into the scheme classes the import readers work on.
    /// </summary>
    public class Notice44ParseTests
    {
        /// <summary>
        /// Holds only id, purchase number and publish time. The publish time carries a +03:00
        /// offset, which the parser must report as PublishUtcOffset 3.
        /// </summary>
        private const string NoticeXml =
            "<export xmlns=\"http://zakupki.gov.ru/oos/export/1\" xmlns:ns5=\"http://zakupki.gov.ru/oos/EPtypes/1\">" +
            "<epNotificationEF2020 schemeVersion=\"12.0\">" +
            "<ns5:id>31415926</ns5:id>" +
            "<ns5:commonInfo><ns5:purchaseNumber>0158300000124000001</ns5:purchaseNumber>" +
            "<ns5:publishDTInEIS>2024-03-05T10:00:00+03:00</ns5:publishDTInEIS></ns5:commonInfo>" +
            "</epNotificationEF2020></export>";

        [Fact]
        public void Notice_IsReadWithIdNumberAndPublishOffset()
        {
            // The second argument comes back unchanged as XmlFileHash on the returned info.
            var (export, info) = new XDocumentParser44().ParseDocument(XDocument.Parse(NoticeXml), "hash");

            var notice = Assert.IsType<notificationEF2020Type>(export.Items.Single());
            // idSpecified must be set along with id. Serializer-style classes use such flags to
            // tell a present value from the default 0.
            Assert.True(notice.idSpecified);
            Assert.Equal(31415926, notice.id);
            Assert.Equal("0158300000124000001", notice.commonInfo.purchaseNumber);
            Assert.True(notice.commonInfo.publishDTInEISSpecified);
            Assert.Equal(3, info.PublishUtcOffset);
            Assert.Equal("hash", info.XmlFileHash);
        }

        [Fact]
        public void ContractProduct_WithNumericQuantity_KeepsItsSum()
        {
            // The unit provider returns an empty list, so no unit can be matched. Quantity and sum
            // must still come through.
            var reader = new ContractXmlReader(null, null, null, new OkeiService(() => new List<ЕдиницаИзмеренияTreeElementBase>()));
            // Price and sum are strings, while quantity is a decimal flagged by quantitySpecified.
            // "2500.00" is expected back as 2500m.
            var product = new zfcs_contract2015TypeProductsProduct { name = "Бумага", quantity = 10m, quantitySpecified = true, price = "250.00", sum = "2500.00" };

            var спецификация = reader.GetСпецификацияКонтракта(product, false);

            Assert.Equal(10m, спецификация.Количество);
            Assert.Equal(2500m, спецификация.Сумма);
        }

        /// <summary>
        /// The "other" reason for not using the KTRU unit, with its text, as the contract export writes it.
        /// </summary>
        [Fact]
        public void ContractProduct_WithOtherKtruNotUsingReason_KeepsTheReason()
        {
            var reader = new ContractXmlReader(null, null, null, new OkeiService(() => new List<ЕдиницаИзмеренияTreeElementBase>()));
            var product = new zfcs_contract2015TypeProductsProduct { name = "Бумага", quantity = 10m, quantitySpecified = true, price = "250.00", sum = "2500.00" };
            // The code is taken from the enum value Другое, so the test follows whatever code that
            // value maps to. The free text goes in anotherKTRUNotUsingReason.
            product.KTRUNotUsingReason = new zfcs_contract2015TypeProductsProductKTRUNotUsingReason { code = ПричинаИзмененияЕдиницыИзмерения.Другое.GetCode(), anotherKTRUNotUsingReason = "Упаковка поставщика" };

            var спецификация = reader.GetСпецификацияКонтракта(product, false);

            Assert.Equal(ПричинаИзмененияЕдиницыИзмерения.Другое, спецификация.ПричинаИзмененияЕдизм);
            Assert.Equal("Упаковка поставщика", спецификация.ИнаяПричинаИзмененияЕдизм);
        }

        /// <summary>
        /// A contract item whose drug was entered by hand (not picked from the EIS drug register)
        /// keeps the ОКПД stored for it when the contract is loaded again from the EIS.
        /// </summary>
        [Fact]
        public void ContractMerge_ItemWithHandEnteredDrug_KeepsItsStoredOkpd()
        {
            // The stored and loaded items match on description and quantity and differ only in
            // ОКПД.
            var хранимая = new СпецификацияКонтракта { Описание = "Парацетамол таблетки 500 мг", ОКПД = "21.20.10.129", Количество = 100 };
            хранимая.ЛекарственныеПрепараты.Add(new ЛекарственныйПрепарат4Контракт { НаименованиеМНН = "Парацетамол", ТорговоеНаименование = "Парацетамол" });
            var контракт = new Контракт();
            контракт.Спецификации.Add(хранимая);
            var загруженная = new СпецификацияКонтракта { Описание = "Парацетамол таблетки 500 мг", ОКПД = "21.20.10.190", Количество = 100 };
            загруженная.ЛекарственныеПрепараты.Add(new ЛекарственныйПрепарат4Контракт { НаименованиеМНН = "Парацетамол", ТорговоеНаименование = "Парацетамол" });

            // Assert.Same checks that the stored instance is still the only item. So the loaded
            // item was matched to it, not added beside it or swapped in.
            СпецификацииMerger.MergeСпецификацииКонтракта(контракт, new[] { загруженная }, false);

            Assert.Same(хранимая, Assert.Single(контракт.Спецификации));
            Assert.Equal("21.20.10.129", хранимая.ОКПД);
        }

        /// <summary>
        /// The same for a notice item whose loaded drug is not from the EIS drug register.
        /// </summary>
        [Fact]
        public void NoticeMerge_ItemWithDrugNotFromTheRegister_KeepsItsStoredOkpd()
        {
            var хранимая = new СпецификацияЗакупки { Описание = "Парацетамол таблетки 500 мг", ОКПД = "21.20.10.129", Количество = 100 };
            // The stored notice item is placed in a planning entry, which is what this merge works
            // on instead of a contract.
            var планирование = new ПланированиеЗакупки(new DateTime(2024, 3, 5), хранимая);
            var загруженная = new СпецификацияЗакупки { Описание = "Парацетамол таблетки 500 мг", ОКПД = "21.20.10.190", Количество = 100 };
            // The loaded drug carries only an МНН name and nothing else.
            загруженная.ЛекарственныйПрепаратContainer = new ЛекарственныйПрепаратContainer4Извещение { ЛекарственныйПрепарат = new ЛекарственныйПрепарат4Закупка { НаименованиеМНН = "Парацетамол" } };

            СпецификацииMerger.MergeСпецификацииЗакупки(планирование, new[] { загруженная }, false);

            // As in the contract case, the stored item must remain the only one and keep its own
            // ОКПД.
            Assert.Same(хранимая, Assert.Single(планирование.Спецификации));
            Assert.Equal("21.20.10.129", хранимая.ОКПД);
        }
    }
}
