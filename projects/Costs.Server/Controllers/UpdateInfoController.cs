/*
 * Builds a download link for the client installer. It fills in and checks the os and arch
 * parameters, then reads the license's ИНН and asks the update-info service for that ИНН's update
 * items. From those it picks the item for a fixed version string and joins its link base with a
 * generated installer file name.
 */
using System;
using Costs.Server.Core.BackendServices;
using Costs.UpdateUtilititiesLib;
using Newtonsoft.Json;
using Mirivex.Clr;
using System.Web.Http;
using System.Linq;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/UpdateInfo")]
    public class UpdateInfoController : CostsControllerBase
    {
        private readonly ILog logger;
        private readonly ILicenseGuardService _licenseGuardService;
        private readonly UpdatesInfoExternalService _updatesInfoExternalService;

        public UpdateInfoController(ILog logger, ICostsServerOptions serverOptions, ILicenseGuardService licenseGuardService)
        {
            this.logger = logger;
            _licenseGuardService = licenseGuardService;
            _updatesInfoExternalService = new UpdatesInfoExternalService(serverOptions.UpdateInfoServerURLCosts);
        }

        [HttpGet]
        [Route("GetClientSetupUrl")]
        public string GetClientSetupUrl(string os = null, string arch = null)
        {
            // Missing parameters default to win and x86; any other value outside win/linux and
            // x86/x64 is rejected with ArgumentException.
            if (os == null)
                os = "win";
            if (arch == null)
                arch = "x86";

            if (os != "win" && os != "linux")
                throw new ArgumentException("os must be win or linux");

            if (arch != "x86" && arch != "x64")
                throw new ArgumentException("arch must be x86 or x64");

            var guard = _licenseGuardService.GetGuard();
            // A guard without license info fails with InvalidOperationException rather than
            // returning null.
            var license = guard.LicenseInfo?.License ?? throw new InvalidOperationException("License not found");

            // Only the item whose VersionString equals this literal is used; if the service
            // returns none, the endpoint answers null.
            var myInfo =
                _updatesInfoExternalService.GetUpdateItems(license.ИНН).FirstOrDefault(x => x.VersionString == "26.9.2");

            if (myInfo == null)
                return null;

            var linkBase = InstallerNameGenerator.GetUpdateLinkBase(myInfo.UpdateLink);

            // The same literal is parsed into a Version, so the file name matches the item
            // selected above.
            var version = new Version("26.9.2");
            // The two flags are os == "linux" and arch != "x86". Linux with x64 passes true, true,
            // and the defaults pass false, false.
            var setupName =
                InstallerNameGenerator.GetClientSetupInstallatorFileName(version, os == "linux",
                    arch != "x86");

            // The pieces are joined as plain strings before the Uri is built, so no separator is
            // inserted between the link base and the file name.
            return new Uri(linkBase + setupName).ToString();
        }
    }
}
