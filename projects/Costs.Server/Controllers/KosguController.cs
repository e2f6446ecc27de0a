/*
 * Exposes the Статья entity under api/kosgu through the generic EntityController, and gives the
 * base a uniqueness validator keyed on Код.
 */
using Costs.Server.Controllers;
using System.Web.Http;
using Costs.Domain;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/kosgu")]
    public class KosguController : EntityController<Статья>
    {
        public KosguController(IUnitOfWorkFactory uow, IRepository<Статья> repository, ILog log)
            : base(uow, repository, new УникальностьValidator<Статья>(repository, false, x => x.Код), log)
        {
        }
    }
}
