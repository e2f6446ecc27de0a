/*
 * Serves ПланЗакупок223 entities through the generic EntityController, with two extra lookups that
 * resolve plan ids for an optional customer. The constructor builds a
 * PurchasePlan223RepositoryWrapper with its own PurchasePlan223Validator and hands it to the base
 * class. purchasePlan223Service reads that wrapper back for the plan-specific calls. Both lookups
 * run in read-only transactions and throw when a given customer id has no match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ПЗ223;
using Costs.Server.Controllers.Wrappers;
using Costs.Server.Security;
using Newtonsoft.Json;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/PurchasePlan223")]
    public class PurchasePlan223Controller : EntityController<ПланЗакупок223>
    {
        private readonly EntityRepositoryWrapper<Заказчик> заказчикRepositoryWrapper;

        /// <summary>
        /// The cast holds because the constructor always passes a PurchasePlan223RepositoryWrapper
        /// to the base class.
        /// </summary>
        private PurchasePlan223RepositoryWrapper purchasePlan223Service
        {
            get { return (PurchasePlan223RepositoryWrapper)EntityRepositoryWrapper; }
        }

        public PurchasePlan223Controller(IUnitOfWorkFactory uowFactory, IPurchasePlan223Repository repository, 
            EntityRepositoryWrapper<Заказчик> заказчикRepositoryWrapper, 
            ICostsSecurityManager costsSecurityManager,
            ILog log) :
            base(uowFactory, new PurchasePlan223RepositoryWrapper(repository, new PurchasePlan223Validator(repository)), 
                log, costsSecurityManager)
        {
            this.заказчикRepositoryWrapper = заказчикRepositoryWrapper;
        }

        // GET api/PurchasePlan223/GetId
        [HttpGet]
        [Route("GetId")]
        public int? GetId(int year, int? zakazchikId)
        {
            // A null zakazchikId passes a null customer to the wrapper, while an unknown id throws
            // before the lookup. The wrapper decides the id for the given year.
            using (BeginTransaction(TransactionMode.ReadOnly))
            {
                Заказчик заказчик = null;
                if (zakazchikId != null)
                {
                    заказчик = заказчикRepositoryWrapper.Get(uow, zakazchikId.Value);
                    if (заказчик == null)
                    {
                        throw new Exception($"No organization with ID = {zakazchikId}");                       
                    }
                }
                return purchasePlan223Service.GetId(uow, year, заказчик);
            }
        }

        // GET api/PurchasePlan223/GetIds
        [HttpGet]
        [Route("GetIds")]
        public List<int?> GetIds(int? zakazchikId)
        {
            // Resolves the customer the same way as GetId. It returns the wrapper's ids for that
            // customer's Id as a list built inside the transaction.
            using (BeginTransaction(TransactionMode.ReadOnly))
            {
                Заказчик заказчик = null;
                if (zakazchikId != null)
                {
                    заказчик = заказчикRepositoryWrapper.Get(uow, zakazchikId.Value);
                    if (заказчик == null)
                    {
                        throw new Exception($"No organization with ID = {zakazchikId}");
                    }
                }
                return purchasePlan223Service.GetIds(uow, заказчик.Id).ToList();
            }
        }
    }
}
