/*
 * Serves POST api/dolyaRos/get-items by forwarding the request parameters to
 * IДоляРоссийскихТоваровService. Service failures are turned into a result value rather than an
 * HTTP error.
 */
using System.Threading.Tasks;
using System.Web.Http;
using Costs.ClientApi.Interfaces;
using Mirivex.Clr;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/dolyaRos")]
    public class DolyaRosController : CostsControllerBase
    {
        private readonly ILog _logger;
        private readonly IДоляРоссийскихТоваровService _доляРоссийскихТоваровService;

        public DolyaRosController(IДоляРоссийскихТоваровService доляРоссийскихТоваровService, ILog logger)
        {
            _доляРоссийскихТоваровService = доляРоссийскихТоваровService;
            _logger = logger;
        }

        [HttpPost]
        [Route("get-items")]
        public async Task<ДоляРосТоваровResult> GetItemsAsync(ДоляРосТоваровRequestParameters parameters)
        {
            try
            {
                return await _доляРоссийскихТоваровService.GetItemsAsync(parameters);
            }
            catch (System.Exception e)
            {
                _logger.Error("доляРоссийскихТоваров error: {0}", e.ToString());
                return ДоляРосТоваровResult.Error(e.Message);
            }
        }
    }
}
