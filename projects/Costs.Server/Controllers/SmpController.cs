/*
 * Serves the ОтчетСМП report over HTTP in the same shape as the 223 controller, adding per-report
 * settings and a choice of calculator. Before a save, the PrepareForSaving override writes the
 * settings to JSON. After a load, PrepareForReturn restores them, and Get calls that restore step
 * itself. GetDetails resolves, by a caller-supplied name, one of the calculators registered with
 * СМПDataCalculatorManager in the constructor, then builds the breakdown from the customer's
 * purchases for the year. The uniqueness validator passed to the base rejects a second report for
 * the same Заказчик and Год.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Закупки;
using Costs.NetUtils;
using Costs.Server.Controllers.Wrappers;
using Costs.Server.ОтчетыСмп;
using Costs.Server.Security;
using Costs.Tools;
using Costs.Tools.Core;
using Costs.UpdateUtilititiesLib;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/smp")]
    public class SmpController : EntityController<ОтчетСМП>
    {
        private readonly IUnitOfWorkFactory _uowFactory;
        private readonly IОтчетСМПRepository _отчетСМПRepository;
        private readonly EntityRepositoryWrapper<Заказчик> _заказчикService;
        private readonly IЗакупкаRepository _закупкаRepository;
        /// <summary>
        /// A new manager is created for each controller instance. It holds the calculators
        /// registered in the constructor, which GetDetails looks up by name.
        /// </summary>
        private readonly СМПDataCalculatorManager _смпDataCalculatorManager = new СМПDataCalculatorManager();


        public SmpController(IUnitOfWorkFactory uowFactory,
                             IОтчетСМПRepository отчетСМПRepository,
                             EntityRepositoryWrapper<Заказчик> заказчикService,
                             IЗакупкаRepository закупкаRepository,
                             ICostsSecurityManager costsSecurityManager,
                             ILog log)
                    : base(
                        uowFactory,
                        new EntityRepositoryWrapper<ОтчетСМП>(отчетСМПRepository,
                                                   new УникальностьValidator<ОтчетСМП>(отчетСМПRepository,
                                                                           false,
                                                                           x => x.Заказчик,
                                                                           x => x.Год)),
                        log, costsSecurityManager)
        {
            _uowFactory = uowFactory;
            _отчетСМПRepository = отчетСМПRepository;
            _заказчикService = заказчикService;
            _закупкаRepository = закупкаRepository;

            // Registers the two calculator types, СМПDataCalculatorДо2025 and
            // СМПDataCalculatorС2025, that GetDetails chooses between by name.
            _смпDataCalculatorManager.AddCalculator<СМПDataCalculatorДо2025>();
            _смпDataCalculatorManager.AddCalculator<СМПDataCalculatorС2025>();
        }

        [HttpGet, Route("getsmp")]
        public ОтчетСМП Get(int orgId, int year)
        {
            using (BeginTransaction())
            {
                var заказчик = _заказчикService.Get(uow, orgId);
                if (заказчик == null)
                {
                    throw new Exception(string.Format("No organization with ID = {0}", orgId));
                }
                var отчет = _отчетСМПRepository.Get(uow, заказчик, year);
                // The loaded report has its settings restored from JSON before it leaves the
                // controller, matching what PrepareForSaving wrote.
                PrepareForReturn(отчет);
                return отчет;
            }
        }

        /// <summary>
        /// Overrides the base saving hook to fold the in-memory settings into their JSON form, so
        /// they are stored with the entity.
        /// </summary>
        protected override void PrepareForSaving(ОтчетСМП entity)
        {
            entity.UpdateSettingsJson();
        }

        protected override void PrepareForReturn(ОтчетСМП entity)
        {
            // The null-conditional call lets Get return a null report without throwing here.
            entity?.RestoreSettingsFromJson();
        }

        [HttpPost, Route("SaveOrUpdate")]
        public ОтчетСмпUpdateResult SaveOrUpdate(ОтчетСМП entity)
        {
            using (var transaction = BeginTransaction(TransactionMode.ReadWrite))
            {
                ValidationResult updateValidationResult;

                // Unlike the 223 controller, the insert path here also falls through to the shared
                // error check below. Its validation result comes from Post, and the new Id is
                // written onto the entity, or 0 when Post returns none.
                if (entity.IsTransient())
                {
                    var res = Post(true, entity);
                    updateValidationResult = res.GetValidationResult();
                    entity.Id = res.Id ?? 0;
                }
                else
                {
                    updateValidationResult = Put(entity.Id, true, entity);
                }

                // Errors from either Post or Put return here before Commit, so this method commits
                // nothing from a failed save.
                if (updateValidationResult.HasErrors())
                {
                    return new ОтчетСмпUpdateResult
                               {
                                   Errors = updateValidationResult,
                               };
                }

                transaction.Commit();
                return new ОтчетСмпUpdateResult
                           {
                               Id = entity.Id,
                               Version = entity.Version,
                           };
            }
        }

        [HttpGet, Route("details")]
        public CustomОтчетСМПAllData GetDetails(int customerId, int year, string calculatorName)
        {
            using (var uow = _uowFactory.Create())
            {
                using (uow.BeginTransaction(TransactionMode.ReadOnly))
                {
                    var заказчик = GetЗаказчик(customerId, uow);
                    // No law value is passed, so the filter's Закон stays null, whereas the 223
                    // controller asks for ФЗ_223.
                    var закупки = GetЗакупки(uow, заказчик, year);
                    // The calculator is picked by calculatorName from those registered in the
                    // constructor and receives the customer, year and purchases to work on.
                    var calculator = _смпDataCalculatorManager.GetСМПDataCalculatorByName(calculatorName, заказчик, year , закупки);
                    // Besides the per-indicator id lists and the detail DTOs, which are requested
                    // for the ФЗ_44 law value, this result also carries _2_3_МалыйОбъем from the
                    // calculator.
                    return new CustomОтчетСМПAllData
                    {
                        Расшифровка = EnumHelper<ПоказательОтчетаСМП>
                            .GetValues()
                            .ToDictionary(x => x, x => (IList<int>)calculator.GetЗакупкаIdsПоПоказателю(x)),
                        _2_3_МалыйОбъем = calculator.ОбъемЗакупокУЕППоПунктамНевыгружаемымНаООС_auto(),
                        AllDetailDtos = Unproxy(calculator.GetAllDtos(Закон.ФЗ_44))

                    };
                }
            }
        }


        private Заказчик GetЗаказчик(int id, IUnitOfWork uow)
        {
            var заказчик = _заказчикService.Get(uow, id);
            if (заказчик == null)
            {
                throw new Exception(string.Format("No organization with ID = {0}", id));
            }
            return заказчик;
        }

        private IList<Закупка> GetЗакупки(IUnitOfWork uow, Заказчик заказчик, int year, Закон? закон = null)
        {
            return _закупкаRepository.GetAll(uow, new ЗакупкаGetAllFilter
            {
                ГодАктивности = year,
                ЗаказчикId = заказчик?.Id,
                Отменена = false,
                Закон = закон,
            });
        }

        private IList<T> Unproxy<T>(IList<T> items)
        {
            return items.Select(x => CostsJsonSerializer.SerializeAndDeserialize(x)).ToList();
        }
    }
}
