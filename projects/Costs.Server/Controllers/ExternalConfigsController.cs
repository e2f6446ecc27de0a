/*
 * Returns the external configuration of the requested type by delegating to the cached configs
 * service, which the container supplies.
 */
using Costs.Server.ExternalConfigs;
using Mirivex.Domain;
using System.Web.Http;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/ExternalConfigs")]
    public class ExternalConfigsController : CostsControllerBase
    {
        private ExternalCachedConfigsService _externalCachedConfigsService;

        public ExternalConfigsController(ExternalCachedConfigsService externalCachedConfigsService)
        {
            _externalCachedConfigsService = externalCachedConfigsService;
        }

        /// <summary>
        /// No HTTP verb attribute is set, so Web API picks GET from the method name prefix. The
        /// enum type is bound from the query string.
        /// </summary>
        [Route("GetConfig")]
        public ExternalConfig GetConfig(ExternalConfigType type)
        {
            return _externalCachedConfigsService.GetConfig(type);
        }
    }
}
