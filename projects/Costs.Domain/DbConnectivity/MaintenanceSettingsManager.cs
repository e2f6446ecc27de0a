/*
 * Persists MaintenanceSettings as indented JSON in maintenance.cfg under the directory given to
 * the constructor. Null or all-false settings are stored by removing the file. Reading treats a
 * missing or unreadable file as all-false defaults, so both states come back as the same flags.
 */
using Newtonsoft.Json;
using System.IO;

namespace Costs.DbConnectivity
{
    public class MaintenanceSettingsManager
    {
        private const string FileName = "maintenance.cfg";
        /// <summary>
        /// Base directory; the file path is rebuilt from it on every read and write.
        /// </summary>
        private readonly string _serverConfigsPath;

        public MaintenanceSettingsManager(string serverConfigsPath)
        {
            _serverConfigsPath = serverConfigsPath;
        }

        public MaintenanceSettings ReadSettings()
        {
            var path = GetConfigPath();
            try
            {
                if (File.Exists(path))
                {
                    return JsonConvert.DeserializeObject<MaintenanceSettings>(File.ReadAllText(path));
                }
            }
            catch
            {
            }
            // Reached when the file is missing or when reading or parsing threw; the empty catch
            // discards the error, so callers get all flags false.
            return new MaintenanceSettings();
        }

        public void WriteSettings(MaintenanceSettings settings)
        {
            var path = GetConfigPath();
            var dir = Path.GetDirectoryName(path);
            // A null argument counts as empty through ?? true, so writing null clears the file
            // just like all-false settings.
            if (settings?.IsEmpty() ?? true)
            {
                // When the file is already absent, nothing happens.
                if (Directory.Exists(dir) && File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            else
            {
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                File.WriteAllText(path, JsonConvert.SerializeObject(settings, Formatting.Indented));
            }
        }

        private string GetConfigPath()
        {
            return Path.Combine(_serverConfigsPath, FileName);
        }
    }
}
