/*
 * Exposes named settings kept through the registry storage and adds fallbacks and defaults when
 * they are read. A static helper fixes a client id on first use. Every read goes to the registry
 * again, so nothing is cached between calls, and a failed read looks like an absent value.
 */
using Mirivex.Clr;

namespace Costs.Настройки
{
    //-----------------------------------------------Настройки из реестра---------------------------------------------------
    public class НастройкиИзРеестра
    {
        KeyValueLib.KeyValueRegistryStorage storage;

        public НастройкиИзРеестра()
        {
            storage = new KeyValueLib.KeyValueRegistryStorage();
        }

        public string UserId
        {
            get
            {
                // Empty counts as unset here, and saving null writes "", so setting UserId to null
                // makes later reads fall back to InstallerUserId.
                var value = storage.LoadValue("UserId");
                if (string.IsNullOrEmpty(value))
                {
                    value = storage.LoadValue("InstallerUserId");
                }
                return value;
            }
            set
            {
                storage.SaveKeyValue("UserId", value);
            }
        }

        public string ClientId
        {
            get
            {
                return storage.LoadValue("ClientId");
            }
            set
            {
                storage.SaveKeyValue("ClientId", value);
            }
        }

        public string ServerHost
        {
            get
            {
                // Only a missing value gives localhost; a stored empty string is returned as is.
                return (storage.LoadValue("OnInstallDataSource") ?? "localhost");
            }
            set
            {
                storage.SaveKeyValue("OnInstallDataSource", value);
            }
        }

        public int ServerPort
        {
            get
            {
                // A missing, empty or non-numeric value gives 33090: "8080" gives 8080, and "abc"
                // gives 33090.
                var sport = storage.LoadValue("ServerPort");
                if (string.IsNullOrEmpty(sport))
                {
                    return 33090;
                }
                int port;
                if (int.TryParse(sport, out port))
                {
                    return port;
                }
                return 33090;
            }
            set
            {
                storage.SaveKeyValue("ServerPort", value.ToString());
            }
        }

        public bool DenySendBackup
        {
            get
            {
                // Only whether the value exists matters, so any stored text, even "" or "false",
                // makes this true.
                return storage.LoadValue("DenySendBackup") != null;
            }
        }
    }
    //-----------------------------------------------END Настройки из реестра---------------------------------------------------

    public static class StatisticsSettings
    {
        /// <summary>
        /// Created once, before the class is first used, and shared by all calls.
        /// </summary>
        static НастройкиИзРеестра настройкиИзРеестра = new НастройкиИзРеестра();

        public static string GetOrCreateClientId(string defaultValue)
        {
            try
            {
                var id = настройкиИзРеестра.ClientId;
                if (!string.IsNullOrEmpty(id))
                {
                    return id;
                }
                // The first call that finds no stored id writes the caller's default, so later
                // calls return that value whatever default they pass. If the write silently fails,
                // each call just returns its own default.
                настройкиИзРеестра.ClientId = defaultValue;
                return defaultValue;
            }
            catch
            {
                return defaultValue;
            }
        }
    }
}
