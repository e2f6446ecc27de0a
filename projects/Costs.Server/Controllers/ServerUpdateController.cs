/*
 * Returns server update information straight from the update coordinator service, with the logging
 * attribute set to CostsLogStatus.None.
 */
using System.Web.Http;
using Costs.Server.Core.BackendServices;
using Costs.UpdateUtilititiesLib;


namespace Costs.Server.Controllers
{
    [RoutePrefix("api/ServerUpdate")]
    public class ServerUpdateController:CostsControllerBase
    {
        private readonly UpdateCoordinatorService _updateCoordinatorService;

        public ServerUpdateController(UpdateCoordinatorService updateCoordinatorService )
        {
            _updateCoordinatorService = updateCoordinatorService;
         }
        [HttpGet]
        [CostsActionLogging(CostsLogStatus.None)]
        [Route("info")]
        public ServerUpdateInfoResponse GetInfo()
        {
          // Nothing is cached here, so each GET asks the coordinator again.
          return  _updateCoordinatorService.GetServerUpdateInfo();
        }

    }
}
