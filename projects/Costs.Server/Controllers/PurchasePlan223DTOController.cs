/*
 * Lists every ПланЗакупок223 as a PurchasePlan223DTO through a read-only endpoint. The constructor
 * builds its own repository wrapper with a validator. It also creates one unit of work, which
 * GetAll reuses on each call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Costs.Domain.Interfaces;
using Costs.Domain.ПЗ223;
using Costs.Domain.Закупки;
using Costs.Server.Controllers.Wrappers;
using Mirivex.Domain;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/PurchasePlan223DTO")]
    public class PurchasePlan223DTOController : CostsControllerBase
    {
        /// <summary>
        /// Created once in the constructor, so every call on this controller instance shares the
        /// same unit of work.
        /// </summary>
        IUnitOfWork uow;
        private readonly PurchasePlan223RepositoryWrapper purchasePlan223RepositoryWrapper;

        public PurchasePlan223DTOController(IPurchasePlan223Repository repository, IUnitOfWorkFactory uowFactory)
        {
            purchasePlan223RepositoryWrapper = 
                new PurchasePlan223RepositoryWrapper(repository, new PurchasePlan223Validator(repository));
            uow = uowFactory.Create();
        }

        #region PurchasePlan223DTO
        // GET api/PurchasePlan223DTO/GetAll
        [HttpGet]
        [Route("GetAll")]
        public IList<PurchasePlan223DTO> GetAll()
        {
            // Each call opens a read-only transaction and builds the DTO list before that
            // transaction is disposed.
            using (uow.BeginTransaction(TransactionMode.ReadOnly))
                return purchasePlan223RepositoryWrapper.GetAll(uow).Select(x => new PurchasePlan223DTO(x)).ToList();
        }

        #endregion
    }
}
