/*
 * Exposes КБК entities under api/кбк through the generic EntityController, with uniqueness checked
 * on the Код and ТипКБК pair, and adds a GET find endpoint that searches by code.
 */
using System.Collections.Generic;
using System.Web.Http;
using Mirivex.Clr;
using Mirivex.Domain;
using Costs.Domain;
using Costs.Infrastructure.Repositories;
using Costs.Server.Security;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/кбк")]
    public class КБКController : EntityController<КБК>
    {
        /// <summary>
        /// The typed field gives access to FindItemsByCode.
        /// </summary>
        private readonly IКБКRepository repository;

        public КБКController(IUnitOfWorkFactory uow, IКБКRepository repository, ILog log)
            : base(uow, repository, new УникальностьValidator<КБК>(repository, false, x => x.Код, x => x.ТипКБК), log)
        {
            this.repository = repository;
        }

        [HttpGet, Route("find")]
        public virtual IList<КБК> FindItemsByCode(string code)
        {
            // Uses the uow member inherited from the base class, and opens no transaction here.
            return repository.FindItemsByCode(uow, code);
        }
    }
}
