/*
 * Serves POST api/dolyaRosExcel/get. It asks IДоляРоссийскихТоваровExcelService for an Excel file
 * built from a ДоляРосТоваровRequestParameters, the same parameter type that the items endpoint
 * takes.
 */
using System.Threading.Tasks;
using System.Web.Http;
using Costs.ClientApi.Interfaces;
using Mirivex.Clr;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/dolyaRosExcel")]
    public class DolyaRosExcelController : CostsControllerBase
    {
        private readonly ILog _logger;
        private readonly IДоляРоссийскихТоваровExcelService _доляРоссийскихТоваровExcelService;

        public DolyaRosExcelController(IДоляРоссийскихТоваровExcelService доляРоссийскихТоваровExcelService, ILog logger)
        {
            _доляРоссийскихТоваровExcelService = доляРоссийскихТоваровExcelService;
            _logger = logger;
        }

        [HttpPost]
        [Route("get")]
        public async Task<ДоляРосТоваровExcelResult> GetExcelFileAsync(ДоляРосТоваровRequestParameters parameters)
        {
            try
            {
                return await _доляРоссийскихТоваровExcelService.GetExcelFileAsync(parameters);
            }
            catch (System.Exception e)
            {
                _logger.Error("доляРоссийскихТоваров report error: {0}", e.ToString());
                return ДоляРосТоваровExcelResult.Error(e.Message);
            }
        }
    }
}
