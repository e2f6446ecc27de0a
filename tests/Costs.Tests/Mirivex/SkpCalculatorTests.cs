using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Skp.Standard;
using Mirivex.Skp.Standard.Частное;
using Mirivex.Skp.Standard.Частное._223ФЗ;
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

        /// <summary>
        /// Refusal placed on Monday 2 June 2025: the 10 days to remedy end on 12 June, a holiday, so on
        /// Monday 16 June (13 June is a day off); the contract ends the day after, and the registry of
        /// contracts learns of it within 3 working days, by 20 June.
        /// </summary>
        [Fact]
        public void Facade_GivesTheUnilateralRefusalTermination()
        {
            var расчет = new РасчетСкпFacade().GetРасчетСкп(ВидРасчета.РасторжениеКонтрактаВСвязиСОдностороннимОтказом);

            Assert.IsType<РасторжениеКонтрактаВСвязиСОдностороннимОтказом>(расчет);
            Задать(расчет, расчет.GetЭтапыПоПорядку()[0], new DateTime(2025, 6, 2));
            Assert.Equal(new DateTime(2025, 6, 17), Этап(расчет, "Расторжение контракта").ВыбраннаяДата.Дата);
            Assert.Equal(new DateTime(2025, 6, 20), Этап(расчет, "Направление в реестр контрактов").ДатаДо.Дата);
        }

        static IЭтапСкп Этап(IРасчетСкп расчет, string начало) =>
            расчет.GetЭтапыПоПорядку().Single(x => x.Наименование.StartsWith(начало));

        static void Задать(IРасчетСкп расчет, IЭтапСкп этап, DateTime дата)
        {
            этап.ВыбраннаяДата.Дата = дата;
            расчет.РассчитатьИзменения(этап);
            Assert.Equal(дата, этап.ВыбраннаяДата.Дата);
        }

        public static IEnumerable<object[]> Закупки223ФЗ => new[]
        {
            new object[] { "Конкурс", new DateTime(2025, 5, 5) },
            new object[] { "Аукцион", new DateTime(2025, 5, 5) },
            new object[] { "ЗапросПредложенийМСП", new DateTime(2025, 5, 12) },
        };

        /// <summary>
        /// 223-FZ art. 4.1 p. 2: the contract goes into the registry within 3 working days. Signed on
        /// Thursday 5 June 2025, the last day is Tuesday 10 June, not Monday 9 June.
        /// </summary>
        [Theory]
        [MemberData(nameof(Закупки223ФЗ))]
        public void Procurement223_RegistryEntryWithin3WorkingDaysOfTheContract(string вид, DateTime публикация)
        {
            var расчет = вид == "Конкурс" ? Конкурс.Create() : вид == "Аукцион" ? Аукцион.Create() : ЗапросПредложенийМСП.Create();
            Задать(расчет, расчет.GetЭтапыПоПорядку()[0], публикация);
            Задать(расчет, Этап(расчет, "Заключение договора"), new DateTime(2025, 6, 5));

            Assert.Equal(new DateTime(2025, 6, 10), Этап(расчет, "Внесение договора").ДатаДо.Дата);
        }

        /// <summary>
        /// 223-FZ art. 3.4 p. 26: parts of bids are reviewed within 1 working day after the operator
        /// sends them; sent on Friday 16 May 2025, the review is due on Monday 19 May.
        /// </summary>
        [Fact]
        public void SmeAuctionUpTo30Mln_FirstPartsReviewedWithin1WorkingDay()
        {
            var расчет = АукционМСПДо30Млн.Create();
            Задать(расчет, расчет.GetЭтапыПоПорядку()[0], new DateTime(2025, 5, 8));
            Задать(расчет, Этап(расчет, "Направление оператором заказчику первых"), new DateTime(2025, 5, 16));

            Assert.Equal(new DateTime(2025, 5, 19), Этап(расчет, "Рассмотрение первых").ДатаДо.Дата);
        }

        [Fact]
        public void SmeProposalRequest_PartsReviewedWithin1WorkingDay()
        {
            var расчет = ЗапросПредложенийМСП.Create();
            Задать(расчет, расчет.GetЭтапыПоПорядку()[0], new DateTime(2025, 5, 12));
            Задать(расчет, Этап(расчет, "Направление оператором заказчику первых"), new DateTime(2025, 5, 23));
            Assert.Equal(new DateTime(2025, 5, 26), Этап(расчет, "Рассмотрение первых").ДатаДо.Дата);

            Задать(расчет, Этап(расчет, "Направление оператором заказчику предл"), new DateTime(2025, 5, 23));
            Assert.Equal(new DateTime(2025, 5, 26), Этап(расчет, "Рассмотрение вторых").ДатаДо.Дата);
        }

        /// <summary>
        /// 223-FZ art. 3.2 p. 21: bids close no sooner than 5 working days after the notice. Placed on
        /// Monday 5 May 2025 (8–11 May are days off), the 5 working days are 6, 7, 12, 13 and 14 May.
        /// </summary>
        [Fact]
        public void PriceQuotation223_BidsCloseAfter5WorkingDays()
        {
            var расчет = ЗапросКотировок.Create();
            Задать(расчет, расчет.GetЭтапыПоПорядку()[0], new DateTime(2025, 5, 5));

            Assert.Equal(new DateTime(2025, 5, 15), Этап(расчет, "Окончание срока подачи заявок").ДатаС.Дата);
        }
    }
}
