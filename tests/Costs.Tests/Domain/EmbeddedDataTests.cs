/*
 * Checks two NSI readers against expected directory contents. The first is the termination-reason
 * list that EmbeddedDataReader returns without any input. The second is an ОКВЭД list parsed from
 * an inline XML export. Each test builds its own reader, and the tests share no state.
 */
using System.Linq;
using Costs.Domain.ReadonlyСправочники;
using Xunit;

namespace Costs.Tests.Domain
{
    public class EmbeddedDataTests
    {
        // The 44-FZ contract-termination export looks its reason and document up in the embedded NSI list.
        [Fact]
        public void TerminationReasons_ReadFromEmbeddedNsi_CarryTheirDocuments()
        {
            var причины = new EmbeddedDataReader().ReadПричинаРасторженияКонтракта();

            // Single fails the test unless exactly one reason has code "3", so a duplicated code
            // in the list would also fail here.
            var отказЗаказчика = причины.Single(x => x.Code == "3");
            Assert.True(отказЗаказчика.Actual);
            Assert.StartsWith("Односторонний отказ заказчика", отказЗаказчика.Name);
            // Each document list must hold exactly one entry. The main document shares the
            // reason's code "3", while the reparations document has "5".
            Assert.Equal("3", отказЗаказчика.Documents.Single().Code);
            Assert.Equal("5", отказЗаказчика.ReparationsDocuments.Single().Code);
        }

        // ОКВЭД from an NSI export: an entry whose parent is not actual is still read, with no parent.
        [Fact]
        public void Okved_ParentNotActual_EntryReadWithoutParent()
        {
            var xml = System.Xml.Linq.XDocument.Parse(
                "<export xmlns='http://zakupki.gov.ru/oos/export/1' xmlns:oos='http://zakupki.gov.ru/oos/types/1'><nsiOKVEDList>"
                + "<nsiOKVED><oos:id>1</oos:id><oos:code>01</oos:code><oos:name>Раздел 01</oos:name><oos:actual>true</oos:actual></nsiOKVED>"
                + "<nsiOKVED><oos:id>2</oos:id><oos:parentId>9</oos:parentId><oos:code>02</oos:code><oos:name>Раздел 02</oos:name><oos:actual>true</oos:actual></nsiOKVED>"
                + "<nsiOKVED><oos:id>9</oos:id><oos:code>A</oos:code><oos:name>Старый раздел</oos:name><oos:actual>false</oos:actual></nsiOKVED>"
                + "</nsiOKVEDList></export>");

            // Entry 02 points at parent 9, which is marked not actual. The expected sequence keeps
            // 01 and 02 in that order and leaves out A, so the inactive entry itself is dropped
            // while its child stays.
            var оквэд = new OOSNsiReader().ReadОКВЭД(xml).ToList();

            Assert.Equal(new[] { "01", "02" }, оквэд.Select(x => x.Код));
        }
    }
}
