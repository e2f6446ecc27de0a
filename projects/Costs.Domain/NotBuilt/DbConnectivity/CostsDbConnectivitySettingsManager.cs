/*
 * Shared JSON file storage for the connectivity settings types: each subclass supplies ConfigName
 * and a log, and the file ConfigName.cfg lives in CostsPaths.ServerConfigsPath. WriteSettings
 * creates the directory if needed and overwrites the file. ReadSettings returns null and logs the
 * path and exception when the file is missing or cannot be parsed.
 */
using ApplicationsConstants;
using Newtonsoft.Json;
using Mirivex.Clr;
using System;
using System.IO;

namespace Costs.DbConnectivity
{
    public abstract class CostsDbConnectivitySettingsManager<T> where T : class
    {
        public abstract string ConfigName { get; }
        public abstract ILog Log { get; }

        /// <summary>
        /// For example, ConfigName "dbchk" gives "dbchk.cfg".
        /// </summary>
        private string GetConfigFileName()
        {
            return $"{ConfigName}.cfg";
        }

        private string GetConfigPath()
        {
            return Path.Combine(CostsPaths.ServerConfigsPath, GetConfigFileName());
        }

        public void WriteSettings(T settings)
        {
            var path = GetConfigPath();
            var dir = Path.GetDirectoryName(path);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            File.WriteAllText(path, JsonConvert.SerializeObject(settings, Formatting.Indented));
        }

        public T ReadSettings()
        {
            var path = GetConfigPath();
            try
            {
                return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
            }
            catch (Exception e)
            {
                Log.Error("cannot read settings {0}:\n{1}", new object[] { path, e });
                // Null also signals a missing file, so callers must check the result before use.
                return null;
            }
        }
    }
}
