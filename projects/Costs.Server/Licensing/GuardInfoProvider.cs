/*
 * Persists license-related values in the key-value storage under fixed keys: the first-run date,
 * the license key text and the update expiry. Dates are written as invariant-culture strings and
 * read back through LoadDateValue, a null date is saved as a null value, and each load passes null
 * as its default.
 */
using System;
using System.Globalization;
using Costs.Licensing;
using Costs.KeyValueLib;

namespace Costs.Server.Licensing
{
    public class GuardInfoProvider : IGuardInfoProvider
    {
        private readonly IKeyValueStorage storage;

        public GuardInfoProvider(IKeyValueStorage storage)
        {
            this.storage = storage;
        }

        public void SaveFirstRunDate(DateTime? value)
        {
            // Invariant culture keeps the stored text the same whatever the server's regional
            // settings are.
            storage.SaveKeyValue("FirstRunDate", !value.HasValue ? null : value.Value.ToString(CultureInfo.InvariantCulture));
        }

        public DateTime? LoadFirstRunDate()
        {
            return storage.LoadDateValue("FirstRunDate", null);
        }

        public void UpdateLicenseWithBase64Key(string value)
        {
            // Overwrites the value under Base64Key; Guard reads it back through LoadBase64Key when
            // it loads the license.
            storage.SaveKeyValue("Base64Key", value);
        }

        public string LoadBase64Key()
        {
            return storage.LoadStrValue("Base64Key", null);
        }

        public void SaveUpdateExpirationDate(DateTime? value)
        {
            storage.SaveKeyValue("UpdateExpirationDate", !value.HasValue ? null : value.Value.ToString(CultureInfo.InvariantCulture));
        }

        public DateTime? LoadUpdateExpirationDate()
        {
            return storage.LoadDateValue("UpdateExpirationDate", null);
        }
    }
}
