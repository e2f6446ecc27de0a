/*
 * Supplies LicenseInfo fetched from a remote utility service, through a lazily created singleton.
 * Initialization stores the service, and GetValue calls it again on every read. GetValue never
 * returns null: a missing setup, a thrown exception or a null reply all become a deny-run result
 * with an unhandled-error type.
 */
using Mirivex.Clr;

using Costs.Licensing;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;

namespace Costs.GlobalValuesProviders {

    public class GlobalLicenseInfoProvider : ValueProviderBase<IUtilityService, LicenseInfo> {

        private IUtilityService utilityService;

        protected static GlobalLicenseInfoProvider instance;

        public static GlobalLicenseInfoProvider GetInstance() {
            if (instance == null) {
                instance = new GlobalLicenseInfoProvider();
            }
            return instance;
        }

        protected override bool InitInternal(IUtilityService utilityService) {
            this.utilityService = utilityService;
            return true;
        }

        public override LicenseInfo GetValue() {
            if (!initialized) {
                return LicenseInfo.DenyRun(null, "License provider was not initialized", LicenseErrorType.UnhandledError);
            }
            LicenseInfo licenseInfo;
            try {
                licenseInfo = utilityService.GetRemoteLicenseInfo();
            } catch {
                licenseInfo = null;
            }
            if (licenseInfo == null) {
                return LicenseInfo.DenyRun(null, "Could not retrieve license info", LicenseErrorType.UnhandledError);
            }
            return licenseInfo;
        }
    }
}
