/*
 * Parses a 223-FZ contract from an inline XML sample and checks how the parser's output becomes a
 * register wrapper. ParseDocument returns the contract with its file info, and CreateWrappers
 * turns that pair into wrappers whose Source holds the typed import data. A second test shows that
 * a date not in XML date form stops the parse.
 */
using System;
using System.Xml.Linq;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Contract;
using Costs.Presentation.ИмпортИзЕис.FZ223.Common;
using Costs.Presentation.ИмпортИзЕис.FZ223.Contract;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Mirivex.Domain.Standard_1_2;
using Xunit;

namespace Costs.Tests.Eis
{
    public class Fz223ContractImportTests
    {
        /// <summary>
        /// Contract elements carry the c: prefix, while the customer's mainInfo and its children
        /// fall into the default types namespace.
        /// </summary>
        const string ContractXml = @"<c:contract xmlns:c=""http://zakupki.gov.ru/223fz/contract/1"" xmlns=""http://zakupki.gov.ru/223fz/types/1"">
  <c:body><c:item><c:contractData>
    <c:guid>5d2a1c6e-0000-4000-8000-000000000001</c:guid>
    <c:publicationDate>2023-04-05T10:00:00</c:publicationDate>
    <c:version>2</c:version>
    <c:contractRegNumber>57701000017230000010000</c:contractRegNumber>
    <c:name>Д-17/23</c:name>
    <c:contractDate>2023-04-03</c:contractDate>
    <c:subjectContract>Поставка бумаги</c:subjectContract>
    <c:customer><mainInfo><inn>7701000017</inn><kpp>770101001</kpp></mainInfo></c:customer>
    <c:purchaseTypeInfo><c:code>12012</c:code></c:purchaseTypeInfo>
    <c:price>125000.50</c:price>
    <c:supplierInfo>
      <c:name>ООО Бумага</c:name><c:inn>5001000019</c:inn><c:kpp>500101001</c:kpp><c:type>L</c:type><c:provider>true</c:provider>
      <c:address><c:postCode>141000</c:postCode><c:city>Мытищи</c:city></c:address>
    </c:supplierInfo>
  </c:contractData></c:item></c:body>
</c:contract>";

        [Fact]
        public void Import_Contract223_ParsedAndWrappedForTheRegister()
        {
            var (contract, info) = new FZ223ContractParser().ParseDocument(XDocument.Parse(ContractXml), "hash-1");
            // The hash given to ParseDocument is passed straight into the file info.
            Assert.Equal("hash-1", info.XmlFileHash);

            var wrapper = Assert.Single(new FZ223ContractWrapperCreator().CreateWrappers(contract, info));
            Assert.Equal(Закон.ФЗ_223, wrapper.Закон);
            Assert.Equal("Д-17/23", wrapper.НомерКонтракта);
            Assert.Equal("57701000017230000010000", wrapper.РеестровыйНомерКонтракта);
            // ДатаПубликации comes from publicationDate, while the contract date below comes from
            // contractDate.
            Assert.Equal(new DateTime(2023, 4, 5, 10, 0, 0), wrapper.ДатаПубликации);

            var data = Assert.IsType<FZ223ContractImportData>(wrapper.Source);
            Assert.Equal(new DateTime(2023, 4, 3), data.ДатаЗаключенияДоговора);
            Assert.Equal(2L, data.Version);
            Assert.Equal(125000.50m, data.ЦенаДоговора);
            // The test expects purchase type code 12012 to map to Аукцион and supplier type L to a
            // legal entity.
            Assert.Equal(FZ223ContractImportData.СпособЗакупки.Аукцион, data.СпособЗакупкиПо223);
            Assert.Equal("7701000017", data.ИнформацияОЗаказчике.ИНН);
            Assert.Equal("500101001", data.ИнформацияОПоставщике.КПП);
            Assert.Equal(ТипОрганизации.ЮридическоеЛицо, data.ИнформацияОПоставщике.Тип);
            Assert.Equal("Мытищи", data.ИнформацияОПоставщике.АдресПостояннойРегистрации.city);
            // postCode lands in ПочтовыйИндекс while city keeps the element's own name.
            Assert.Equal("141000", data.ИнформацияОПоставщике.АдресПостояннойРегистрации.ПочтовыйИндекс);
        }

        [Fact]
        public void Import_Contract223_MalformedDateIsRefused()
        {
            // Only contractDate has this text; rewriting it in day.month.year form makes the
            // parser throw InvalidOperationException.
            var xml = ContractXml.Replace("2023-04-03", "03.04.2023");
            Assert.Throws<InvalidOperationException>(() => new FZ223ContractParser().ParseDocument(XDocument.Parse(xml), "hash-2"));
        }
    }
}
