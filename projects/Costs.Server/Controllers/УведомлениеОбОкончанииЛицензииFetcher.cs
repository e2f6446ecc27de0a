/*
 * Builds an informational notification that carries the license run expiration date taken from the
 * license guard service. It returns null when no license is available.
 */
using Costs.Domain.Контракты;
using Costs.Server.Core.BackendServices;

namespace Costs.Server.Controllers
{
    public class УведомлениеОбОкончанииЛицензииFetcher
    {
        private readonly ILicenseGuardService _licenseGuardService;

        public УведомлениеОбОкончанииЛицензииFetcher(ILicenseGuardService licenseGuardService)
        {
            _licenseGuardService = licenseGuardService;
        }

        public Уведомление GetУведомлениеОбОкончанииЛицензии()
        {
            // The null-conditional stops at a missing LicenseInfo, so a missing info object and a
            // missing license both give null here.
            var license = _licenseGuardService.GetGuard().LicenseInfo?.License;
            if (license == null)
                return null;

            return new Уведомление()
            {
                NotificationType = NotificationType.Информационное,
                KeyDate = license.RunExpirationDate
            };

        }
    }
}
