/*
 * Builds a contract report or an execution report for a given zid. Each builds a fresh report
 * service from the logger and the unit-of-work factory, then awaits its CreateReport call with the
 * matching report kind. The two endpoints differ only in that kind.
 */
using Costs.ClientApi.Interfaces;
using Costs.Server.ОтчетГоз;
using Mirivex.Clr;
using Mirivex.Domain;
using System.Threading.Tasks;
using System.Web.Http;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/Goz")]
    public class GozController : CostsControllerBase
    {
        private readonly ILog logger;
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;

        public GozController(ILog logger, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.logger = logger;
            _unitOfWorkFactory = unitOfWorkFactory;
        }

        [HttpGet]
        [Route("contract")]
        public async Task<ОтчетГозResult> ReportКонтракт(long zid)
        {
            logger.Debug("ReportКонтракт({0})", zid);
            // A new report service is created for each request. Anything shared by both report
            // kinds belongs in that service, not here.
            var result = await new ОтчетГозExternalService(logger, _unitOfWorkFactory)
                .CreateReport(zid, ВидОтчетаГоз.Контракт);
            return result;
        }

        [HttpGet]
        [Route("execution")]
        public async Task<ОтчетГозResult> ReportИсполнение(long zid)
        {
            logger.Debug("ReportИсполнение({0})", zid);
            var result = await new ОтчетГозExternalService(logger, _unitOfWorkFactory)
                .CreateReport(zid, ВидОтчетаГоз.Исполнение);
            return result;
        }
    }
}
