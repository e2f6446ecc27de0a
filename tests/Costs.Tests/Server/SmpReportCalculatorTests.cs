using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Server.ОтчетыСмп;
using Costs.Tools.Core;
using Mirivex.Domain.Standard_1_2;
using Xunit;

namespace Costs.Tests.Server
{
    /// <summary>
    /// S11: the SMP report's details (SmpController.GetDetails picks the 2025 calculator by name):
    /// a 44-ФЗ purchase placed among SMP/SONO and won, with a payment in the report year, lands on
    /// line 5 with that payment; an unflagged or not-paid-that-year purchase does not.
    /// </summary>
    public class SmpReportCalculatorTests
    {
        [Fact]
        public void Smp_placed_won_purchase_paid_in_the_year_is_on_line_5_with_its_payment()
        {
            var заказчик = new Заказчик("Школа № 1");
            var закупки = new List<Закупка>
            {
                Закупка(1, заказчик, смп: true, оплачено: new DateTime(2025, 3, 10)),
                Закупка(2, заказчик, смп: false, оплачено: new DateTime(2025, 3, 10)),
                Закупка(3, заказчик, смп: true, оплачено: new DateTime(2024, 12, 20)),
            };
            var manager = new СМПDataCalculatorManager();
            manager.AddCalculator<СМПDataCalculatorС2025>();

            var calculator = manager.GetСМПDataCalculatorByName(nameof(СМПDataCalculatorС2025), заказчик, 2025, закупки);

            Assert.Equal(new[] { 1 }, calculator.GetЗакупкаIdsПоПоказателю(ПоказательОтчетаСМП.СМП_5));
            Assert.Equal(150000m, calculator.ОбъемЗакупокУСМП());
        }

        [Fact]
        public void Smp223_contract_concluded_and_paid_in_the_year_is_counted_once()
        {
            var заказчик = new Заказчик("Школа № 1");
            var исполнение = new ИнформацияОбИсполнении();
            исполнение.ДокументыОбОплате.Add(new ДокументОбОплате { Дата = new DateTime(2025, 3, 10), ФактическиОплачено = 150000m });
            var контракт = new Контракт { ДатаЗаключения = new DateTime(2025, 2, 1) };
            контракт.AddИнформацияОбИсполнении(исполнение);
            var закупка = new Закупка(new СпособЗакупки(Закон.ФЗ_223, ТипРазмещения.Аукцион), заказчик, контракт) { Id = 1 };

            var calculator = new СМП223DataCalculator(заказчик, 2025, new List<Закупка> { закупка });

            Assert.Equal(new[] { 1 }, calculator.GetЗакупкаIdsПоПоказателю(ПоказательОтчетаСМП223.ВсеДоговорыБезИсключений));
        }

        static Закупка Закупка(int id, Заказчик заказчик, bool смп, DateTime оплачено)
        {
            var планирование = new ПланированиеЗакупки(new DateTime(2025, 1, 20), new СпецификацияЗакупки());
            планирование.ПреференцииИТребования.СМПиСОНО = смп;
            var исполнение = new ИнформацияОбИсполнении();
            исполнение.ДокументыОбОплате.Add(new ДокументОбОплате { Дата = оплачено, ФактическиОплачено = 150000m });
            var контракт = new Контракт();
            контракт.AddИнформацияОбИсполнении(исполнение);

            var закупка = new Закупка(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Аукцион, ПодтипРазмещения.НеУказан, вЭлектроннойФорме: true), заказчик, планирование)
            {
                Id = id,
                ExplicitSpecifiedПроведениеЗакупки = new ПроведениеЗакупки(new DateTime(2025, 2, 1), РезультатПроведения.КонтрактБудетЗаключенСПобедителем),
            };
            закупка.Контракт = контракт;
            return закупка;
        }
    }
}
