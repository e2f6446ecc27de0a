/*
 * Serves ЛимитРасходов entities under api/ЛимитРасходов through the generic EntityController,
 * wrapping the repository in a ЛимитыRepositoryWrapper with the uniqueness validation built for
 * limits. The GET find endpoint filters limits by an optional customer id and an optional year.
 * Inside a transaction it first resolves the customer through a separate Заказчик repository
 * wrapper, then asks the limits wrapper for matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using Costs.Domain;
using Costs.Domain.Лимиты;
using Costs.Server.Controllers.Wrappers;
using Costs.Server.Security;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/ЛимитРасходов")]
    public class ЛимитРасходовController : EntityController<ЛимитРасходов>
    {
        private readonly EntityRepositoryWrapper<Заказчик> заказчикRepositoryWrapper;

        /// <summary>
        /// Casts the base wrapper back to the ЛимитыRepositoryWrapper supplied by the constructor,
        /// so its filtered GetAll can be reached.
        /// </summary>
        private ЛимитыRepositoryWrapper ЛимитыService => (ЛимитыRepositoryWrapper)EntityRepositoryWrapper;

        public ЛимитРасходовController(
            IUnitOfWorkFactory uowFactory, 
            IЛимитРасходовRepository repository, 
            EntityRepositoryWrapper<Заказчик> заказчикRepositoryWrapper,
            ICostsSecurityManager costsSecurityManager,
            ILog log)
            : base(uowFactory, new ЛимитыRepositoryWrapper(repository, Domain.Validators.УникальностьValidationFactory.CreateЛимитРасходов(repository)), log, costsSecurityManager)
        {
            this.заказчикRepositoryWrapper = заказчикRepositoryWrapper;
        }

        [HttpGet, Route("find")]
        public IList<ЛимитРасходов> Find(int? zakazchikId = null, int? year = null)
        {
            using (BeginTransaction())
            {
                Заказчик заказчик = null;
                if (zakazchikId != null)
                {
                    заказчик = заказчикRepositoryWrapper.Get(uow, zakazchikId.Value);
                    // An id that matches no customer throws, so the filter never runs with a
                    // missing customer when an id was given.
                    if (заказчик == null)
                        throw new Exception($"No organization with ID = {zakazchikId.Value}");
                }
                // ToList enumerates the results before the transaction scope is disposed.
                return ЛимитыService.GetAll(uow, заказчик, year).ToList();
            }
        }
    }
}
