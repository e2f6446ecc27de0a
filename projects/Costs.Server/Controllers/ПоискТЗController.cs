/*
 * Forwards a POST search filter to the injected ТЗ search service's Найти method and returns its
 * NotificationTZ list unchanged, under api/ПоискТЗ.
 */
using System.Collections.Generic;
using System.Web.Http;
using Costs.ClientApi.ExternalServices.Interfaces;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/ПоискТЗ")]
    public class  ПоискТЗController : CostsControllerBase
    {
        private readonly IПоискТЗService externalService;

        public ПоискТЗController(IПоискТЗService service)
        {
            externalService = service;
        }
        
        [HttpPost, Route("Search")]
        public IList<NotificationTZ> Search(ПоискТЗFilter filter)
        {
            return externalService.Найти(filter);
        }
    }
}
