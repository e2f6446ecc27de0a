/*
 * Exposes POST endpoints for looking up drug records. Each endpoint hands its argument straight to
 * the injected drug external service and returns the list it produces. The searches take an
 * argument object, and the revision lookups take a list of keys. No filtering, paging or
 * validation happens here, so any change to the results belongs in the service.
 */
using System.Collections.Generic;
using System.Web.Http;
using Costs.ClientApi.Interfaces;
using Costs.Domain.ЛекарственныеПрепараты;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/DrugsExtended")]
    public class DrugsExtendedController : CostsControllerBase
    {
        private readonly IЛекарственныйПрепаратExternalService _лекарственныйПрепаратExternalService;

        public DrugsExtendedController(IЛекарственныйПрепаратExternalService лекарственныйПрепаратExternalService)
        {
            _лекарственныйПрепаратExternalService = лекарственныйПрепаратExternalService;
        }

        [HttpPost]
        [Route("Search")]
        public IList<ЛекарственныйПрепаратDto> Search(ЛекарственныеПрепаратыArgs args)
        {
            return _лекарственныйПрепаратExternalService.Search(args);
        }

        [HttpPost]
        [Route("SearchAggregated")]
        public IList<ЛекарственныйПрепаратDto> SearchAggregated(ЛекарственныеПрепаратыArgs args)
        {
            // Takes the same arguments as Search but calls the service's aggregated variant. How
            // the records are aggregated is decided entirely by the service.
            return _лекарственныйПрепаратExternalService.SearchAggregated(args);
        }

        [HttpPost]
        [Route("GetExactRevision")]
        public IList<ЛекарственныйПрепаратDto> GetExactRevision(List<ЛекарственныйПрепаратKey> args)
        {
            // The exact and actual revision lookups take the same key list and differ only in
            // which service method they call.
            return _лекарственныйПрепаратExternalService.GetExactRevision(args);
        }

        [HttpPost]
        [Route("GetActualRevision")]
        public IList<ЛекарственныйПрепаратDto> GetActualRevision(List<ЛекарственныйПрепаратKey> args)
        {
            return _лекарственныйПрепаратExternalService.GetActualRevision(args);
        }

        /// <summary>
        /// Получить список лекарств по списку кодов (без учета торгового наименования)
        /// </summary>
        [HttpPost]
        [Route("GetDrugsWithoutTnByCode")]
        public IList<ЛекарственныйПрепаратDto> GetDrugs(GetDrugsWithoutTnByCodeArgs getDrugsWithoutTnByCodeArgs)
        {
            // The route and the service method are named GetDrugsWithoutTnByCode, while the C#
            // method is GetDrugs, so clients address it by the route name.
            return _лекарственныйПрепаратExternalService.GetDrugsWithoutTnByCode(getDrugsWithoutTnByCodeArgs);
        }
    }
}
