/*
 * Checks the unit-of-measure lookup built over the embedded OKEI list: code 796 resolves to Штука
 * with symbol шт, and a code absent from the list gives null instead of an exception.
 */
using Costs.Domain.ReadonlyСправочники;
using Xunit;

namespace Costs.Tests.ClientStart
{
    /// <summary>
    /// The units-of-measure lookup the client factory builds (ClassifikatorsRuOkeiService over the shipped OKEI list).
    /// </summary>
    public class ClientStartClassifierTests
    {
        [Fact]
        public void OkeiService_FindsShippedUnitByCode_AndNothingForUnknownCode()
        {
            var service = new ClassifikatorsRuOkeiService(() => EmbeddedDataReader.ReadClassifikatorsRuOkeiЕдизм());

            var штука = service.FindЕдиницаИзмерения("796");

            Assert.NotNull(штука);
            Assert.Equal("Штука", штука.НазваниеЕдиницыИзмерения);
            Assert.Equal("шт", штука.НациональноеУсловноеОбозначение);
            Assert.Null(service.FindЕдиницаИзмерения("000"));
        }
    }
}
