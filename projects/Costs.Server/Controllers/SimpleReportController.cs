/*
 * Turns a report described as JSON into an xlsx file through the simple report service. Generation
 * runs on the thread pool, and a garbage collection is forced before the bytes are returned.
 */
using System;
using System.Threading.Tasks;
using System.Web.Http;
using Costs.Server.BackendServices;
using Mirivex.Clr;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/simpleReport")]
    public class SimpleReportController : CostsControllerBase
    {
        private readonly ILog _log;
        private readonly Core.BackendServices.ISimpleReportService _reportService;

        public SimpleReportController(ILog log,
            Core.BackendServices.ISimpleReportService reportService)
        {
            _log = log;
            _reportService = reportService;
        }
        
        /// <summary>
        /// Генерирует файл xlsx из json (для генерации СКИО)
        /// </summary>
        [HttpPost]
        [Route("generate")]
        public async Task<byte[]> Generate([FromBody]string отчетJson)
        {
            // ConfigureAwait(false) lets the rest of the method resume off the request context.
            // Nothing after the await depends on that context.
            var результат = await Task.Run(() => _reportService.Generate(отчетJson))
                .ConfigureAwait(false);

            // A full collection is forced after every report, so each call pays its cost. The
            // result array is still referenced and survives the collection.
            GC.Collect();

            return результат;
        }
    }
}
