/*
 * Decodes a stored license key against the public key held in the assembly resources. It returns
 * null for a null key, and also logs and returns null for a key that fails the format or signature
 * checks.
 */
using Costs.Licensing.Properties;
using Mirivex.Clr;

namespace Costs.Licensing
{
    public static class LicenseKeyToLicense
    {
        public static License GetLicense(string licenseBase64Key, ILog logger)
        {
            if (licenseBase64Key == null)
            {
                return null;
            }

            try
            {
                string publicKey = Resources.license_public_key;
                // Only LicenseNotFoundException is caught; errors raised while parsing the XML
                // reach the caller.
                return new Base64KeyLicenser().GetLicenseInfo(licenseBase64Key, publicKey);
            }
            catch (LicenseNotFoundException ex)
            {
                logger.Error(ex.Message);
                return null;
            }
        }
    }
}
