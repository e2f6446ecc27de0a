/*
 * Looks up customer data in an external service by INN, by INN and KPP, or by registration number.
 * Two of the endpoints block on the returned task's Result, so the request thread waits for the
 * lookup, and an error surfaces wrapped in an AggregateException.
 */
using System.Net.Http;
using System.Web.Http;
using Costs.ClientApi.ServerInteraction.Services;
using System.Collections.Generic;
using Costs.Server;
using Costs.Domain;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/ЗагрузкаЗаказчика")]
    public class ЗагрузкаЗаказчикаController : CostsControllerBase
    {
        private IЗагрузкаЗаказчикаService externalService;

        public ЗагрузкаЗаказчикаController(IЗагрузкаЗаказчикаService externalService)
        {
            this.externalService = externalService;
        }

        [HttpGet, Route("SearchByInn")]
        public IList<ЗаказчикInfo> Get(string inn)
        {
            return externalService.Search(inn).Result;
        }

        [HttpGet, Route("SearchByInnAndKpp")]
        public ЗаказчикInfo SearchByInnAndKpp(string inn, string kpp)
        {
            return externalService.SearchByInnAndKpp(inn, kpp);
        }

        [HttpGet, Route("SearchByRegnum")]
        public Заказчик GetByRegNum(string regnum)
        {
            return externalService.SearchByRegNum(regnum).Result;
        }
    }
}
