/*
 * Persists licence state in load and save pairs: the first run date, the base64 key and the update
 * expiration date. Both dates are nullable.
 */
using System;

namespace Costs.Server.Licensing
{
    public interface IGuardInfoProvider
    {
        void SaveFirstRunDate(DateTime? value);

        DateTime? LoadFirstRunDate();

        void UpdateLicenseWithBase64Key(string value);

        string LoadBase64Key();

        void SaveUpdateExpirationDate(DateTime? value);

        DateTime? LoadUpdateExpirationDate();
    }
}
