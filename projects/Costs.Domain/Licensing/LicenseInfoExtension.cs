/*
 * Yields true only for a non-null LicenseInfo holding a License that is not Demo.
 */
namespace Costs.Licensing
{
    public static class LicenseInfoExtension
    {
        public static bool Оплачено(this LicenseInfo self) => self is LicenseInfo licenseInfo && licenseInfo.License is License license && !license.IsDemo();

    }
}
