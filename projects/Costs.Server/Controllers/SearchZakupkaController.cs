/*
 * Passes a posted search request to the purchase DTO search service and returns its results
 * unchanged.
 */
namespace Costs.Server.Controllers
{
    using System.Web.Http;
    using Costs.ClientApi.Interfaces.ЗакупкаDtoSearch;
    using Mirivex.Clr;

    /// <summary>
    /// Контроллер поиска закупок.
    /// </summary>
    [RoutePrefix("api/SearchZakupka")]
    public sealed class SearchZakupkaController : CostsControllerBase
    {
        /// <summary>
        /// Does all of the search work; the controller adds no filtering or paging of its own.
        /// </summary>
        private readonly IЗакупкаDtoSearchService _закупкаDtoSearchService;
        private readonly ILog _log;

        /// <summary>
        /// Конструктор.
        /// </summary>
        public SearchZakupkaController(IЗакупкаDtoSearchService закупкаDtoSearchService, ILog log)
            : base()
        {
            _закупкаDtoSearchService = закупкаDtoSearchService;
            _log = log;
        }

        /// <summary>
        /// Метод поиска
        /// </summary>
        [HttpPost]
        [Route("find")]
        public ЗакупкаDtoSearchResults Find(ЗакупкаDtoSearchRequest request)
        {
            // The request is handed over as received, with no null check here.
            return _закупкаDtoSearchService.Find(request);
        }
    }
}
