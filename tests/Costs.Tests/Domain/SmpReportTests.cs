using System.Collections.Generic;
using System.Linq;
using Costs.Tools.Core;
using Xunit;

namespace Costs.Tests.Domain
{
    public class SmpReportTests
    {
        // 054 SMP report validator: a contract counted on two lines of 2.1-2.6 gives one error naming the contract and both lines.
        [Fact]
        public void Validator_ContractOnTwoExcludedLines_OneErrorNamingBothLines()
        {
            var dto = new CustomОтчетСМПЗакупкаDto { ЗакупкаId = 7, Описание = "Контракт 0123", СуммаФакт = 100m };
            var calculator = new CustomОтчетСМПCalculator
            {
                Расшифровка = new Dictionary<ПоказательОтчетаСМП, CustomРасшифровкаПоказателяОтчетаСМП>
                {
                    [ПоказательОтчетаСМП.Оборона_2_1] = new CustomРасшифровкаПоказателяОтчетаСМП(new List<CustomОтчетСМПЗакупкаDto> { dto }, ПоказательОтчетаСМП.Оборона_2_1),
                    [ПоказательОтчетаСМП.ЕП_выгружаемый_2_3] = new CustomРасшифровкаПоказателяОтчетаСМП(new List<CustomОтчетСМПЗакупкаDto> { dto }, ПоказательОтчетаСМП.ЕП_выгружаемый_2_3),
                },
            };

            // Assert.Single fails on zero errors or on one error per line.
            var message = Assert.Single(new CustomОтчетСМПValidator().Validate(calculator).Errors).Message;

            Assert.Contains("Контракт \"Контракт 0123\" присутствует", message);
            Assert.Contains("Стр. 2.1.", message);
            Assert.Contains("Стр. 2.3.", message);
        }
    }
}
