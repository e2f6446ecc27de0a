/*
 * Returns analytics rows on deliveries and payments for a zakId and a year. It awaits the
 * service's GetRowsAsync and passes its read-only collection straight through. Nothing here checks
 * zakId or year, so any range rules belong to the service.
 */
using System.Threading.Tasks;
using System.Web.Http;
using Costs.Domain.Аналитики.ПоПоставкамИОплатам;
using Costs.Domain.Caculators.Аналитика.ПоПоставкамИОплатам;
using System;
using Costs.NetUtils;
using System.Collections.Generic;
using Costs.Domain;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/аналитикаПоПоставкамИОплатам")]
    public class АналитикаПоПоставкамИОплатамController : CostsControllerBase
    {
        private readonly IАналитикаПоПоставкамИОплатамService _аналитикаПоПоставкамИОплатамService;

        public АналитикаПоПоставкамИОплатамController(IАналитикаПоПоставкамИОплатамService аналитикаПоПоставкамИОплатамService)
        {
            _аналитикаПоПоставкамИОплатамService = аналитикаПоПоставкамИОплатамService;
        }
        
        [HttpGet, Route("get-rows")]
        public async Task<IReadOnlyCollection<АналитикаПоПоставкамИОплатамRow>> GetRows(int zakId, int year)
        {
            var result = await _аналитикаПоПоставкамИОплатамService.GetRowsAsync(zakId, year);
            return result;
        }
    }
}
