/*
 * Serves the ОтчетСМП223 report over HTTP: it fetches a stored report by organization and year,
 * creates or updates one, and computes a detail breakdown from the customer's purchases. Reads and
 * writes use the inherited EntityController members (BeginTransaction, Post, Put and the shared
 * uow). The details endpoint instead opens its own unit of work from the factory. The repository
 * wrapper handed to the base carries a uniqueness validator keyed on Заказчик and Год, so saving a
 * second report for the same customer and year fails validation.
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
    [RoutePrefix("api/smp223")]
    public class Smp223Controller : EntityController<ОтчетСМП223>
    {
        private readonly IUnitOfWorkFactory _uowFactory;
        private readonly IОтчетСМП223Repository _отчетСМПRepository;
        private readonly EntityRepositoryWrapper<Заказчик> _заказчикService;
        private readonly IЗакупкаRepository _закупкаRepository;

        public Smp223Controller(IUnitOfWorkFactory uowFactory,
                                IОтчетСМП223Repository отчетСМПRepository,
                                EntityRepositoryWrapper<Заказчик> заказчикService,
                                IЗакупкаRepository закупкаRepository,
                                ICostsSecurityManager costsSecurityManager,
                                ILog log)
                : base(
                    uowFactory,
                    new EntityRepositoryWrapper<ОтчетСМП223>(отчетСМПRepository,
                                               new УникальностьValidator<ОтчетСМП223>(отчетСМПRepository,
                                                                       false,
                                                                       x => x.Заказчик,
                                                                       x => x.Год)),
                    log, costsSecurityManager)
        {
            _uowFactory = uowFactory;
            _отчетСМПRepository = отчетСМПRepository;
            _заказчикService = заказчикService;
            _закупкаRepository = закупкаRepository;
        }


        [HttpGet, Route("getsmp")]
        public ОтчетСМП223 Get(int orgId, int year)
        {
            // This opens the inherited transaction that the base's uow below runs in. An unknown
            // organization id throws before the report lookup is reached.
            using (BeginTransaction())
            {
                var заказчик = _заказчикService.Get(uow, orgId);
                if (заказчик == null)
                {
                    throw new Exception(string.Format("No organization with ID = {0}", orgId));
                }
                return _отчетСМПRepository.Get(uow, заказчик, year);
            }
        }

        [HttpPost, Route("SaveOrUpdate")]
        public ОтчетСмпUpdateResult SaveOrUpdate(ОтчетСМП223 entity)
        {
            // All steps share one read-write transaction. It is committed only on the success
            // paths, and every error return leaves before Commit.
            using (var transaction = BeginTransaction(TransactionMode.ReadWrite))
            {
                ValidationResult updateValidationResult;

                if (entity.IsTransient())
                {
                    var res = Post(true, entity);
                    if (res.IsFail)
                    {
                        return new ОтчетСмпUpdateResult { Errors = res.GetValidationResult() };
                    }
                    // The new Id from Post is copied onto the entity so that the response carries
                    // it. This branch returns without reaching the shared error check below.
                    transaction.Commit();
                    entity.Id = res.Id.Value;
                    return new ОтчетСмпUpdateResult { Id = entity.Id, Version = entity.Version };
                }
                else
                {
                    updateValidationResult = Put(entity.Id, true, entity);
                }

               // Only the update path reaches this check, and validation errors from Put return
               // without committing.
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
        public CustomОтчетСМП223AllData GetDetails(int customerId, int year)
        {
            // Unlike Get, this endpoint creates its own unit of work with a read-only transaction
            // instead of using the inherited one.
            using (var uow = _uowFactory.Create())
            {
                using (uow.BeginTransaction(TransactionMode.ReadOnly))
                {
                    var заказчик = GetЗаказчик(customerId, uow);
                    // Purchases are narrowed to the activity year, this customer, not cancelled,
                    // and the ФЗ_223 law value.
                    var закупки = GetЗакупки(uow, заказчик, year, Закон.ФЗ_223);
                    var calculator = new СМП223DataCalculator(заказчик, year, закупки);
                    // Расшифровка gets one key for every ПоказательОтчетаСМП223 value, each mapped
                    // to the purchase ids the calculator returns for that indicator.
                    return new CustomОтчетСМП223AllData
                    {
                        Расшифровка = EnumHelper<ПоказательОтчетаСМП223>
                            .GetValues()
                            .ToDictionary(x => x, x => (IList<int>)calculator.GetЗакупкаIdsПоПоказателю(x)),
                        AllDetailDtos = Unproxy(calculator.GetAllDtos(Закон.ФЗ_223)),
                    };
                }
            }
        }


        /// <summary>
        /// Throws when the id is unknown, so callers only ever receive a non-null customer.
        /// </summary>
        private Заказчик GetЗаказчик(int id, IUnitOfWork uow)
        {
            var заказчик = _заказчикService.Get(uow, id);
            if (заказчик == null)
            {
                throw new Exception(string.Format("No organization with ID = {0}", id));
            }
            return заказчик;
        }

        /// <summary>
        /// With a null customer, заказчик?.Id leaves the customer filter null. закон is also null
        /// when callers omit it.
        /// </summary>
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

        /// <summary>
        /// Each item goes through a CostsJsonSerializer round trip, and the resulting deserialized
        /// copies are returned in a new list in place of the originals.
        /// </summary>
        private IList<T> Unproxy<T>(IList<T> items)
        {
            return items.Select(x => CostsJsonSerializer.SerializeAndDeserialize(x)).ToList();
        }
    }
}
