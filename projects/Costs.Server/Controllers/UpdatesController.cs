/*
 * Reports update information for the licensed organization. GetUpdateInfo fetches it by the
 * license's ИНН through UpdatesInfoExternalService, logs a shortened JSON form of the response and
 * returns it wrapped in UpdateInfoResponse. An UpdateUtilitiesException is returned in the Error
 * field instead of being thrown.
 */
using Costs.ClientApi.Core;
using Costs.ClientApi.Core.ServerInteraction.Services;
using Costs.Server.Core.BackendServices;
using Costs.UpdateUtilititiesLib;
using Newtonsoft.Json;
using Mirivex.Clr;
using System.Web.Http;
using Costs.Domain;
using Costs.Domain.Exceptions;
using Costs.Licensing;
using Costs.Server.Security;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/Updates")]
    public class UpdatesController : CostsControllerBase
    {
        private readonly ILicenseGuardService _licenseGuardService;
        private readonly ILog _log;
        private readonly UpdatesInfoExternalService updatesInfoExternalService;

        public UpdatesController(
            ILicenseGuardService licenseGuardService,
            ServerStateInfo serverStateInfo,
            ICostsServerOptions serverOptions,
            ILog log)
        {
            _licenseGuardService = licenseGuardService;
            _log = log;
            // The service is built here from the configured UpdateInfoServerURLCosts rather than
            // injected.
            updatesInfoExternalService = new UpdatesInfoExternalService(serverOptions.UpdateInfoServerURLCosts);
        }

        [HttpGet]
        [Route("GetUpdateInfo")]
        public UpdateInfoResponse GetUpdateInfo()
        {
            try
            {
                var response = new UpdateInfoResponse {UpdateInfo = ПолучитьИнформациюОбОбновлениях()};
                // The response is serialized only for the debug log. At most its first 100
                // characters are written, followed by "..." when it is longer.
                var s = JsonConvert.SerializeObject(response);
                if (s?.Length > 100)
                    s = s.Substring(0, 100) + "...";
                _log.Debug("updateInfoResponse:\r\n{0}", s);
                return response;
            }
            catch (UpdateUtilitiesException e)
            {
                // Other exception types are not caught and propagate to the caller.
                return new UpdateInfoResponse {Error = e.Message};
            }
        }

        private UpdateInfo ПолучитьИнформациюОбОбновлениях()
        {
            var license = _licenseGuardService.GetGuard().LicenseInfo?.License;
            // Without a license the response carries a null UpdateInfo and no Error.
            if (license == null)
                return null;

            var result = updatesInfoExternalService.GetUpdateInfo(license.ИНН);
            return result;
        }
    }
}
