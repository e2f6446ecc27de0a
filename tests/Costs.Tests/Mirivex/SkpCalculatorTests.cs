using System;
using Mirivex.Skp.Standard;
using Xunit;

namespace Costs.Tests.Mirivex
{
    public class SkpCalculatorTests
    {
        /// <summary>
        /// Electronic price quotation (44-FZ art. 82.1), notice placed on Monday 3 March 2025:
        /// bids close no sooner than 4 full working days later (4–7 March; 8 March is a holiday),
        /// i.e. Monday 10 March; the results protocol is due within 1 working day, 11 March.
        /// </summary>
        [Fact]
        public void ElectronicQuotation_StagesFollowTheLawFromThePublicationDate()
        {
            var расчет = new РасчетСкпFacade().GetРасчетСкп(ВидРасчета.ЗапросКотировокЭлектронный);
            var этапы = расчет.GetЭтапыПоПорядку();

            этапы[0].ВыбраннаяДата.Дата = new DateTime(2025, 3, 3);
            расчет.РассчитатьИзменения(этапы[0]);

            Assert.Equal("Окончание срока подачи заявок", этапы[2].Наименование);
            Assert.Equal(new DateTime(2025, 3, 10), этапы[2].ДатаС.Дата);
            Assert.Equal(new DateTime(2025, 3, 10), этапы[2].ВыбраннаяДата.Дата);
            Assert.Equal(new DateTime(2025, 3, 11), этапы[3].ВыбраннаяДата.Дата);
        }

        [Fact]
        public void Facade_RefusesAKindItHasNoRulesFor()
        {
            Assert.Throws<ArgumentException>(() => new РасчетСкпFacade().GetРасчетСкп(ВидРасчета.Аукцион223ФЗ));
        }
    }
}
