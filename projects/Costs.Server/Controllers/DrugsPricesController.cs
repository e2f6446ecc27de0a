/*
 * Serves two POST endpoints that query drug price limits through the injected external service.
 * Both endpoints take the same argument type and return the service's result unchanged.
 */
using System.Collections.Generic;
using System.Web.Http;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain.РасчетНМЦК.Лекарства;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/DrugsPrices")]
    public class DrugsPricesController : CostsControllerBase
    {
        private IПоискПредельныхЦенЛекарствExternalService externalService;

        public DrugsPricesController(IПоискПредельныхЦенЛекарствExternalService externalService)
        {
            this.externalService = externalService;
        }

        [HttpPost]
        [Route("Search")]
        public IEnumerable<ПредельнаяЦенаЛекарства> Search(ПоискПредельныхЦенЛекарствArgs args)
        {
            return externalService.Search(args);
        }
        
        [HttpPost]
        [Route("SearchPricesByCode")]
        public IEnumerable<ПредельнаяЦенаЛекарства> SearchPricesByCode(ПоискПредельныхЦенЛекарствArgs args)
        {
            // Takes the same arguments as Search. The by-code behaviour comes only from the
            // service method that is called.
            return externalService.SearchPricesByCode(args);
        }
    }
}
