/*
 * Exposes one POST endpoint that takes a contract from the request body and passes it to the
 * injected service's specification-name check, returning that service's task unchanged; the
 * controller keeps no state of its own besides the service.
 */
using System.Threading.Tasks;
using System.Web.Http;
using Costs.ClientApi.Interfaces;
using Costs.Domain.Контракты;
using Costs.Server.SpecificationChecker;
using ПроверкаИзмененияИменСпецификацийКонтракта = Costs.ClientApi.Interfaces.ПроверкаИзмененияИменСпецификацийКонтракта;

namespace Costs.Server.Controllers
{
    /// <summary>
    /// Endpoint that checks whether contract specification names have changed.
    /// </summary>
    [RoutePrefix("api/SpecChecker")]
    public class SpecCheckerController : CostsControllerBase
    {
        private readonly ПроверкаИзмененияСпецификацийКонтрактаService проверкаАктуальностиСпецификацийКонтрактаService;

        public SpecCheckerController(ПроверкаИзмененияСпецификацийКонтрактаService проверкаАктуальностиСпецификацийКонтрактаService)
        {
            this.проверкаАктуальностиСпецификацийКонтрактаService = проверкаАктуальностиСпецификацийКонтрактаService;
        }

        /// <summary>
        /// The contract is bound from the POST body.
        /// </summary>
        [HttpPost, Route("checkSpecifications")]
        public Task<ПроверкаИзмененияИменСпецификацийКонтракта.РезультатПроверкиИменСпецификаций> ПроверитьИменаСпецификацийКонтракта(Контракт контракт)
        {
            // The task is returned without awaiting, so the result and any exception reach the
            // client through that task.
            return проверкаАктуальностиСпецификацийКонтрактаService.ПроверитьИзменениеИменСпецификаций(контракт);
        }
    }
}
