/*
 * Exposes СпособЗакупки entities under api/SposobZakupki through the generic EntityController,
 * backed by its own repository and given a DummyValidator rather than a uniqueness check.
 */
using System.Web.Http;
using Costs.Domain;
using Costs.Server.Repositories;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Controllers
{
    [System.Web.Http.RoutePrefix("api/SposobZakupki")]
    public class SposobZakupkiController : EntityController<СпособЗакупки>
    {
        public SposobZakupkiController(IUnitOfWorkFactory uow, IСпособЗакупкиRepository repository, ILog log)
            : base(uow, repository, new DummyValidator<СпособЗакупки>(), log)
        {
        }
    }
}
