/*
 * Computes the Kontrol44 indicators and their breakdowns for one customer and planning year. It
 * loads the customer and that year's purchases, then builds calculator input. Years up to 2019 get
 * annual volume only, and later years also get plan-graph positions and summary positions from the
 * 2020-format plan. A querier wraps the input, and a calculator derives breakdowns first and
 * indicators from them.
 */
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.Контроль44;
using Costs.Domain;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Costs.Domain.Закупки;
using Costs.Server.Контроль44;
using Mirivex.Clr;
using Mirivex.Domain;
using System;
using System.Linq;
using System.Web.Http;
using Costs.Domain.Interfaces;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/Kontrol44")]
    public class Kontrol44Controller : CostsControllerBase
    {
        private readonly IUnitOfWorkFactory uowFactory;
        private readonly EntityRepositoryWrapper<Заказчик> заказчикService;
        private readonly ITenderPlan20Repository tenderPlan20Repository;
        private readonly IЗакупкаRepository закупкаRepository;

        public Kontrol44Controller(IUnitOfWorkFactory uowFactory,
            EntityRepositoryWrapper<Заказчик> заказчикService,
            ITenderPlan20Repository tenderPlan20Repository,
            IЗакупкаRepository закупкаRepository)
        {
            this.uowFactory = uowFactory;
            this.заказчикService = заказчикService;
            this.закупкаRepository = закупкаRepository;
            this.tenderPlan20Repository = tenderPlan20Repository;
        }

        /// <param name="zakazchikId">id заказчика</param>
        /// <param name="year">плановый год</param>
        [HttpGet]
        [Route("data")]
        public Контроль44ЗначенияИРасшифровки Get(int zakazchikId, int year, bool offKbk)
        {
            // All reads for the request share one unit of work and one open transaction, which are
            // disposed when the method returns.
            using (IUnitOfWork uow = uowFactory.Create())
            using (uow.BeginTransaction())
            {
                var zakazchik = GetЗаказчик(zakazchikId, uow);
                var закупкиList = GetЗакупки(uow, zakazchik, year);

                // Only purchases passing the Kontrol44 filter enter the calculation. Where is
                // lazy, so the filter runs when the calculator enumerates the purchases.
                var input = new Контроль44CalculatorInput
                {
                    Закупки44 = закупкиList.Where(Контроль44Filters.ЗакупкаВключенаВКонтроль44)
                };
                // The year alone picks the plan format. For example, 2019 takes this ПГ2017 branch
                // with only the year, purchases and annual volume, while 2020 takes the ПГ2020
                // branch.
                if (year <= 2019)
                {
                    input.Год = year;
                    input.Сгоз = zakazchik.GetОбъемЗакупокЗаГод(year);
                    input.ПгKind = ПгKind.ПГ2017;
                }
                else
                {
                    var tenderPlan20 = tenderPlan20Repository.Get(year, zakazchik.Id, uow); 
                    // If the customer has no plan for the year, an empty plan is built in memory
                    // so that the calculation still runs. That plan is never saved.
                    if (tenderPlan20 == null)
                    {
                        tenderPlan20 = new ПланГрафикЗакупок() {Год = year, Заказчик = zakazchik};
                    }
                    input.Год = year;
                    // Plan positions are wrapped in a representation and filtered lazily, in the
                    // same way as the purchases.
                    input.Позиции = tenderPlan20.Позиции
                        .Select(x => new ПозицияПгRepresentation(x))
                        .Where(Контроль44Filters.ПпгВключенаВКонтроль44);
                    input.ИтоговыеПозиции100 = GetИтоговыеПозиции100(tenderPlan20, year);
                    input.ИтоговыеПозиции600 = GetИтоговыеПозиции600(tenderPlan20, year);               
                    input.Сгоз = zakazchik.GetОбъемЗакупокЗаГод(year);
                    input.tenderPlan20Id = tenderPlan20.Id;
                    input.ПгKind = ПгKind.ПГ2020;
                    // Non-cancelled special purchases are keyed by registry number, and a null
                    // number counts as the empty string. Only the first purchase of each group is
                    // kept. For example, two purchases numbered A and one with no number give two
                    // entries. If ОсобыеЗакупки is null, the dictionary stays null.
                    input.ОсобыеЗакупки = tenderPlan20.ОсобыеЗакупки?
                        .Where(x => x.Отменена() == false)
                        .GroupBy(x => x.РеестровыйНомер ?? string.Empty)
                        .ToDictionary(x => x.Key, y => y.ToList().FirstOrDefault());
                }
                // The order matters: breakdowns are computed first, because the indicators are
                // derived from them.
                var querier = new Контроль44Querier(input, offKbk);
                var result = new Контроль44ЗначенияИРасшифровки();
                var calc = new Контроль44Calculator(querier);
                result.Расшифровки = calc.CalcРасшифровки();
                result.ЗначенияПоказателей = calc.CalcПоказатели(result.Расшифровки);
                result.СуммаЗакупокСУчётомЭкономии = calc.GetСуммаЗакупокСУчётомЭкономии();
                result.Год = year;
                result.БезКбк = offKbk;
                return result;
            }
        }

        /// <summary>
        /// Converts ТипИтоговойПозиции.ЗакупкиДо600ЕП into the special purchase type that the plan
        /// uses, then collects the matching summary positions for the year.
        /// </summary>
        private System.Collections.Generic.IEnumerable<Контроль44CalculatorInput.ИтоговаяПозиция> GetИтоговыеПозиции100(ПланГрафикЗакупок tenderPlan20, int year)
        {
            return GetИтоговыеПозиции(tenderPlan20, BackendServices.ПГ.КопированиеПГНаНовыйГод.ConvertТипИтоговойПозиции(ТипИтоговойПозиции.ЗакупкиДо600ЕП),
                                year);
        }

        /// <summary>
        /// Works the same way, but for ТипИтоговойПозиции.ЗакупкиУчрежденийКультурыДо600.
        /// </summary>
        private System.Collections.Generic.IEnumerable<Контроль44CalculatorInput.ИтоговаяПозиция> GetИтоговыеПозиции600(ПланГрафикЗакупок tenderPlan20, int year)
        {
            return GetИтоговыеПозиции(tenderPlan20, BackendServices.ПГ.КопированиеПГНаНовыйГод.ConvertТипИтоговойПозиции(ТипИтоговойПозиции.ЗакупкиУчрежденийКультурыДо600),
                year);
        }

        private System.Collections.Generic.IEnumerable<Контроль44CalculatorInput.ИтоговаяПозиция> GetИтоговыеПозиции(ПланГрафикЗакупок tenderPlan20, ТипОсобойЗакупки тип, int year)
        {
            // Takes non-cancelled special purchases of the given type and flattens their payment
            // plans. Only plans with a КБК and the requested year are kept. Each one becomes a
            // summary position with the plan's id, its КБК code (an empty string when null) and
            // its total. The sequence is lazy.
            return tenderPlan20.ОсобыеЗакупки
                .Where(x => x.Тип == тип)
                .Where(x => !x.Отменена())
                .SelectMany(x => x.ПланыОплаты.WithEnumerable())
                .Where(x => x.КБК != null)
                .Where(x => x.Год == year)
                .Select(x => new Контроль44CalculatorInput.ИтоговаяПозиция()
                {
                    ИппгId = x.Id,
                    Кбк = x.КБК.Код ?? "",
                    Сумма = x.ОбщаяСумма
                });
        }

        private System.Collections.Generic.IList<Закупка> GetЗакупки(IUnitOfWork uow, Заказчик заказчик, int год)
        {
            // The filter selects the customer's purchases that are active in the given year.
            var dtoFilter = new ЗакупкаGetAllFilter()
            {
                ЗаказчикId = заказчик?.Id,
                ГодАктивности = год
            };
            return закупкаRepository.GetAll(uow, dtoFilter);
        }

        private Заказчик GetЗаказчик(int id, IUnitOfWork uow)
        {
            var zakazchik = заказчикService.Get(uow, id);
            // An unknown customer id stops the request with a plain exception before any purchases
            // are loaded.
            if (zakazchik == null)
            {
                throw new Exception($"No organization with ID = {id}");
            }
            return zakazchik;
        }
    }
}
