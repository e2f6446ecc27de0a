/*
 * Loads and saves the backup Config as indented JSON at a fixed path. Saving creates the parent
 * directory when needed. Loading falls back to the default backup folder when the file is missing
 * or cannot be read or parsed.
 */
using System.IO;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Formatting = Newtonsoft.Json.Formatting;

namespace Costs.BackupManager.Core
{
    public class ConfigManager
    {
        private readonly string configPath;
        private readonly XmlSerializer serializer = new XmlSerializer(typeof(Config));

        public ConfigManager(string configPath)
        {
            this.configPath = configPath;
        }

        public void SaveConfig(Config config)
        {
            // The directory is created first, because File.WriteAllText does not create missing
            // folders.
            var configDir = Path.GetDirectoryName(configPath);
            if (!Directory.Exists(configDir))
            {
                Directory.CreateDirectory(configDir);
            }

            File.WriteAllText(configPath, JsonConvert.SerializeObject(config, Formatting.Indented));
        }

        /// <summary>
        /// Any exception while reading or parsing yields the default config, so a corrupt file
        /// silently resets the folder to the default.
        /// </summary>
        public Config LoadConfig()
        {
            try
            {
                if (!File.Exists(configPath))
                {
                    return GetDefaultConfig();
                }

                return JsonConvert.DeserializeObject<Config>(File.ReadAllText(configPath));
            }
            catch
            {
                return GetDefaultConfig();
            }
        }

        private Config GetDefaultConfig()
        {
            return new Config
            {
                backupFolder = ApplicationsConstants.CostsPaths.DefaultBackupPath
            };
        }
    }
}
