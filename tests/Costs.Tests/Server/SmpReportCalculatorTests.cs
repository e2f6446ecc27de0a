/*
 * Three tests drive report calculators directly over in-memory objects, with no database. The
 * first two build Закупка objects with payment documents and read a calculator's purchase ids per
 * indicator. The third reaches the server assembly's row and calculator types by name through
 * reflection and fills rows from anonymous objects. It then calls the calculator's methods in
 * order: SetСпецификации, FilterByИзвещения, CalcДоляРосТоваровDtos. The Закупка helper at the
 * bottom builds the 44-ФЗ purchases.
 */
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
    /// line 5 with that payment; an unflagged or not-paid-that-year purchase does not. Also the share of
    /// Russian goods report's calculator.
    /// </summary>
    public class SmpReportCalculatorTests
    {
        [Fact]
        public void Smp_placed_won_purchase_paid_in_the_year_is_on_line_5_with_its_payment()
        {
            var заказчик = new Заказчик("Школа № 1");
            // Each other purchase differs from id 1 in one way: id 2 lacks the СМПиСОНО flag and
            // id 3 was paid on 2024-12-20, outside 2025.
            var закупки = new List<Закупка>
            {
                Закупка(1, заказчик, смп: true, оплачено: new DateTime(2025, 3, 10)),
                Закупка(2, заказчик, смп: false, оплачено: new DateTime(2025, 3, 10)),
                Закупка(3, заказчик, смп: true, оплачено: new DateTime(2024, 12, 20)),
            };
            // The calculator is registered by type and then fetched by name; nameof keeps that
            // name in step with the class.
            var manager = new СМПDataCalculatorManager();
            manager.AddCalculator<СМПDataCalculatorС2025>();

            var calculator = manager.GetСМПDataCalculatorByName(nameof(СМПDataCalculatorС2025), заказчик, 2025, закупки);

            Assert.Equal(new[] { 1 }, calculator.GetЗакупкаIdsПоПоказателю(ПоказательОтчетаСМП.СМП_5));
            // All three purchases pay 150000, so a total of exactly 150000 (not 300000 or 450000)
            // shows only purchase 1's payment is counted.
            Assert.Equal(150000m, calculator.ОбъемЗакупокУСМП());
        }

        /// <summary>
        /// The contract is concluded on 2025-02-01 and paid on 2025-03-10, both in the report year
        /// 2025.
        /// </summary>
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

            // Expecting { 1 } rather than { 1, 1 } checks the purchase appears once although it
            // qualifies by both date and payment.
            Assert.Equal(new[] { 1 }, calculator.GetЗакупкаIdsПоПоказателю(ПоказательОтчетаСМП223.ВсеДоговорыБезИсключений));
        }

        [Fact]
        public void Share_of_russian_goods_counts_a_delivery_once_for_a_specification_spread_over_two_rows()
        {
            // the report's calculator (ДоляРоссийскихТоваровService) over the rows its repository reads:
            // one specification of a banned code in two rows (its Russian and its other part) and one delivery
            var server = typeof(Costs.Server.CostsService).Assembly;
            // Types are looked up by full name with throwOnError true, so a renamed type fails
            // here with a load error rather than later with a null.
            var db = "Costs.Server.Core.BackendServices.ДоляРосТоваров.Db.";
            var specType = server.GetType(db + "ДоляРосТоваровСпецификацияКонтрактаRow", true);
            var поставкаType = server.GetType(db + "ДоляРосТоваровОбъемПоставкиRow", true);
            // Copies each property of the anonymous object onto the row's same-named property; a
            // name absent on the row type gives a null GetProperty and a throw.
            object Row(Type type, object values)
            {
                var row = Activator.CreateInstance(type);
                foreach (var p in values.GetType().GetProperties())
                    type.GetProperty(p.Name).SetValue(row, p.GetValue(values));
                return row;
            }
            // Every field but Сумма and Еаэс is fixed, so both rows share СпецификацияGuid spec-1
            // and form one specification split 600/400.
            object Spec(decimal сумма, bool еаэс) => Row(specType, new
            {
                ЗакупкаId = 1, КонтрактId = 1, СпецификацияId = 1, СпецификацияGuid = "spec-1", Окпд2 = "13.20.20.120",
                КлассификаторКода = КлассификаторКода.ОКПД2, ТипОбъектаЗакупки = ТипОбъектаЗакупки.Товар, Сумма = сумма,
                Еаэс = (bool?)еаэс, ДатаЗаключенияКонтракта = new DateTime(2025, 2, 1), СтатусИсполнения = (СтатусИсполнения?)СтатусИсполнения.Исполнение,
            });
            // The lists are built with the reflected row type as element type, since the
            // calculator's row types cannot be named in code here.
            var specs = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(specType));
            specs.Add(Spec(600m, true));
            specs.Add(Spec(400m, false));
            var поставки = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(поставкаType));
            // One delivery of 500 against spec-1, dated inside 2025.
            поставки.Add(Row(поставкаType, new { СпецификацияGuid = "spec-1", ЕАЭС = true, ПоставленоНаСумму = (decimal?)500m, Дата = new DateTime(2025, 3, 1) }));
            var calculatorType = server.GetType("Costs.Server.Services.ДоляРосТоваров.ДоляРосТоваровCalculator", true);
            var calculator = Activator.CreateInstance(calculatorType, new ПП1875Service());

            // The calls run in this order; FilterByИзвещения gets an empty dictionary of notice
            // rows.
            calculatorType.GetMethod("SetСпецификации").Invoke(calculator, new object[] { specs, Costs.ClientApi.Interfaces.ДоляРосТоваровРежим.ФЗ44 });
            calculatorType.GetMethod("FilterByИзвещения").Invoke(calculator, new[] { Activator.CreateInstance(
                typeof(Dictionary<,>).MakeGenericType(typeof(long), server.GetType(db + "ДоляРосТоваровСпецификацияИзвRow", true))) });
            var доли = (ICollection<Costs.ClientApi.Interfaces.ДоляРосТоваровDto>)calculatorType.GetMethod("CalcДоляРосТоваровDtos").Invoke(calculator, new object[] { поставки, 2025 });

            var доля = Assert.Single(доли);
            // 1000 = 600 + 400, the two rows summed into one Dto; 500 is the single delivery
            // counted once, not once per row (which would give 1000).
            Assert.Equal(1000m, доля.ЗапланированоAll);
            Assert.Equal(500m, доля.ПоставленоAllТовар);
        }

        /// <summary>
        /// Builds an electronic 44-ФЗ auction planned 2025-01-20 and held 2025-02-01 with a won
        /// result. Its contract has one payment document of 150000 on the given date, and смп sets
        /// СМПиСОНО.
        /// </summary>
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
