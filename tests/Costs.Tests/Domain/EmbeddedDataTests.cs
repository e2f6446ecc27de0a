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

            var отказЗаказчика = причины.Single(x => x.Code == "3");
            Assert.True(отказЗаказчика.Actual);
            Assert.StartsWith("Односторонний отказ заказчика", отказЗаказчика.Name);
            Assert.Equal("3", отказЗаказчика.Documents.Single().Code);
            Assert.Equal("5", отказЗаказчика.ReparationsDocuments.Single().Code);
        }
    }
}
