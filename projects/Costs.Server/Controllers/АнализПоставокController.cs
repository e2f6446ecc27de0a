/*
 * Returns delivery analytics rows for a zakId and a year by awaiting the analytics service. The
 * controller adds no checks or shaping of its own, so validation and row content come from the
 * service.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;
using Costs.Domain.Аналитики.Поставки;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/АнализПоставок")]
    public class АнализПоставокController : CostsControllerBase
    {
        private readonly IАналитикаПоПоставкамService аналитикаПоПоставкамService;

        public АнализПоставокController(IАналитикаПоПоставкамService аналитикаПоПоставкамService)
        {
            this.аналитикаПоПоставкамService = аналитикаПоПоставкамService;
        }

        [HttpGet, Route("get-rows")]
        public async Task<ICollection<АналитикаПоПоставкеDto>> GetRows(int zakId, int year)
        {
            var result = await аналитикаПоПоставкамService.GetRowsAsync(zakId, year);
            return result;
        }
    }
}
