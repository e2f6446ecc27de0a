/*
 * Decides whether a license-gated export may go ahead and, if not, shows a dialog that can send
 * the user to the license purchase page. The constructor injects both the permission test and the
 * dialog as delegates, so the caller decides what counts as allowed.
 */
using System;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.Domain;
using Costs.Licensing;
using Costs.Statistic;
using JetBrains.Annotations;
using Mirivex.Clr;

namespace Costs.Presentation.Licensing {
    public class DemoLicenseManager {
        private readonly IUtilityService service;
        private readonly Func<License, bool> exportForbiddenDialog;
        private readonly Func<License, bool> isActionAllowed;

        public DemoLicenseManager([NotNull] IUtilityService service, Func<License, bool> isActionAllowed, Func<License, bool> exportForbiddenDialog) {
            this.service = service;
            this.isActionAllowed = isActionAllowed;
            this.exportForbiddenDialog = exportForbiddenDialog;
        }

        /// <summary>
        /// Returns true only when a license was found and isActionAllowed accepts it. Every other
        /// path returns false, even after the dialog was accepted and the purchase page was opened.
        /// The dialog also runs when the license is null.
        /// </summary>
        public bool HandleExportForbiddenScenario(string statisticsAction) {
            var license = service.GetLicenseInfo().With(x => x.License);
            
            if (license != null && isActionAllowed(license)) {
                return true;
            }
            
            if (exportForbiddenDialog(license)) {
                Statistics.Event("Licensing", statisticsAction);

                if (string.IsNullOrEmpty(license.With(x => x.ИНН))) {
                    NetUtils.UrlHelper.OpenUrl(NetUtils.LinkType.POKUPKA_LICENZII);
                } else {
                    NetUtils.UrlHelper.OpenUrl(NetUtils.LinkType.POKUPKA_LICENZII, GlobalValuesProviders.GlobalИннProvider.GetInstance());    
                }
                
            }
            return false;
        }
    }
}
