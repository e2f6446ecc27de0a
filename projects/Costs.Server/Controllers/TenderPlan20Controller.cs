/*
 * Exposes the ПланГрафикЗакупок entity over HTTP with one extra query, which finds the plan id for
 * a year and an optional customer. The base controller receives a TenderPlan20RepositoryWrapper.
 * The TenderPlanService property casts the inherited wrapper back to that type to reach its GetId
 * method. TenderPlan20Validator, passed in with the wrapper, makes Год and Заказчик unique
 * together and reports a fixed message on a clash.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.ПГ20;
using Costs.Domain.Interfaces;
using Costs.NetUtils;
using Costs.Server.Controllers.Wrappers;
using Costs.Server.Security;
using Costs.UpdateUtilititiesLib;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/tenderplan20")]
    public class TenderPlan20Controller : EntityController<ПланГрафикЗакупок>
    {
        private readonly EntityRepositoryWrapper<Заказчик> заказчикRepositoryWrapper;

        /// <summary>
        /// The cast holds because the constructor always passes a TenderPlan20RepositoryWrapper to
        /// the base.
        /// </summary>
        private TenderPlan20RepositoryWrapper TenderPlanService { get { return (TenderPlan20RepositoryWrapper)EntityRepositoryWrapper; } }


        public TenderPlan20Controller(IUnitOfWorkFactory uowFactory,
            ITenderPlan20Repository repository, 
            EntityRepositoryWrapper<Заказчик> заказчикRepositoryWrapper,
            ICostsSecurityManager costsSecurityManager, ILog log)
            : base(uowFactory, new TenderPlan20RepositoryWrapper(repository, new TenderPlan20Validator(repository)), 
            log, costsSecurityManager)
        {
            this.заказчикRepositoryWrapper = заказчикRepositoryWrapper; 
        }


        [HttpGet, Route("GetId")]
        public int? GetId(int year, int? zakazchikId)
        {
            using (BeginTransaction(TransactionMode.ReadOnly))
            {
                // Without zakazchikId, the customer stays null and is passed to GetId as is. With
                // an id that matches no organization, the method throws instead.
                Заказчик заказчик = null;
                if (zakazchikId.HasValue)
                {
                    заказчик = заказчикRepositoryWrapper.Get(uow, zakazchikId.Value);
                    if (заказчик == null)
                    {
                        throw new Exception(string.Format("No organization with ID = {0}", zakazchikId));
                    }
                }

                return TenderPlanService.GetId(uow, year, заказчик);
            }
        }
    }


    /// <summary>
    /// Applies the same Год and Заказчик uniqueness rule as the report validators in the other
    /// controllers, but supplies its own error text through ОШИБКА_УНИКАЛЬНОСТИ.
    /// </summary>
    public class TenderPlan20Validator : УникальностьValidator<ПланГрафикЗакупок>
    {
        private const string ОШИБКА_УНИКАЛЬНОСТИ = "План-график для данного заказчика на указанный год уже сохранён в Эконом-Эксперт";
        public TenderPlan20Validator(ITenderPlan20Repository repository)
            : base(repository, false, ОШИБКА_УНИКАЛЬНОСТИ, x => x.Год, x => x.Заказчик) { }
    }
}
