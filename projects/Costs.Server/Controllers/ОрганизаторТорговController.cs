/*
 * Exposes trading organizers through the generic entity controller, which receives a uniqueness
 * validator built from the same repository it reads and writes.
 */
using System.Web.Http;
using Costs.Domain;
using Costs.Domain.Validators;
using Costs.Server.Controllers;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Controllers
{
    /// <summary>
    /// The generic argument fixes the entity type that the base controller works with.
    /// </summary>
    [System.Web.Http.RoutePrefix("api/ОрганизаторТоргов")]
    public class ОрганизаторТорговController : EntityController<ОрганизаторТоргов>
    {
        /// <summary>
        /// Uniqueness rules for trading organizers come from the shared validation factory.
        /// </summary>
        public ОрганизаторТорговController(
            IUnitOfWorkFactory uowFactory,
            IRepository<ОрганизаторТоргов> repository,
            ILog log)
            : base(
                uowFactory,
                repository,
                УникальностьValidationFactory.CreateОрганизаторТорговValidator(repository),
                log)
        {
        }
    }
}
