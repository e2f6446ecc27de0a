/*
 * Serves external configs of each ExternalConfigType from two sources: a static set parsed from
 * embedded JSON resources, and a per-instance set loaded from JSON files in ExternalConfigsPath.
 * Each public method first calls ReadDownloadedConfigs, which adds any file-based config whose
 * type is not yet cached. New files in the folder are therefore picked up on the next call, but a
 * type already cached is not reread from disk. GetConfig returns the higher-versioned of the two
 * candidates, and AddConfig replaces the cached entry and writes it to a file. The
 * downloadedConfigs dictionary also serves as the lock object for both.
 */
using Mirivex.Clr;
using Mirivex.Domain;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Costs.Server.ExternalConfigs
{
    public class ExternalCachedConfigsService : IExternalConfigsUpdatableService
    {
        /// <summary>
        /// Static, so all instances share it; each constructor call reruns InitEmbeddedConfigs,
        /// which skips types already present.
        /// </summary>
        private static Dictionary<ExternalConfigType, ExternalConfig> embeddedConfigs = new Dictionary<ExternalConfigType, ExternalConfig>();
        private Dictionary<ExternalConfigType, ExternalConfig> downloadedConfigs = new Dictionary<ExternalConfigType, ExternalConfig>();

        public ExternalCachedConfigsService()
        {
            InitEmbeddedConfigs();
        }

        public ExternalConfig GetConfig(ExternalConfigType type)
        {
            ReadDownloadedConfigs();
            var configs = new List<ExternalConfig>();
            lock (downloadedConfigs)
            {
                if (downloadedConfigs.ContainsKey(type))
                    configs.Add(downloadedConfigs[type]);
                if (embeddedConfigs.ContainsKey(type))
                    configs.Add(embeddedConfigs[type]);
            }
            // Picks the candidate with the greatest MetaInfo.VersionToInt(); a downloaded version
            // 3 beats an embedded version 2. On a tie the stable sort keeps the downloaded entry,
            // which was added first. The result is null when neither source has the type.
            return configs.OrderByDescending(x => x.MetaInfo.VersionToInt()).FirstOrDefault();
        }

        public IEnumerable<ExternalConfigMetaInfo> GetMetaInfos()
        {
            ReadDownloadedConfigs();
            var metaInfos = new List<ExternalConfigMetaInfo>();
            lock (downloadedConfigs)
            {
                // Downloaded metadata comes first, then embedded, so a type present in both
                // sources appears twice.
                metaInfos.AddRange(downloadedConfigs.Select(x => x.Value.MetaInfo));
            }
            metaInfos.AddRange(embeddedConfigs.Select(x => x.Value.MetaInfo));

            return metaInfos;
        }

        public void AddConfig(ExternalConfig config)
        {
            // Configs without metadata are ignored, since the dictionary key comes from
            // MetaInfo.Type.
            if (config?.MetaInfo == null) return;
            ReadDownloadedConfigs();
            lock (downloadedConfigs)
            {
                // The previous entry's file and key are removed first, so the later Dictionary.Add
                // does not throw on a duplicate type.
                if (downloadedConfigs.ContainsKey(config.MetaInfo.Type))
                {
                    var oldConfig = downloadedConfigs[config.MetaInfo.Type];
                    var filePath = $"{ApplicationsConstants.CostsPaths.ExternalConfigsPath}/{oldConfig}.json";
                    if (File.Exists(filePath))
                        File.Delete(filePath);
                    downloadedConfigs.Remove(config.MetaInfo.Type);
                }
                downloadedConfigs.Add(config.MetaInfo.Type, config);

                // The write happens inside the lock, so it cannot interleave with
                // ReadDownloadedConfigs filling the same dictionary.
                using (StreamWriter writer = File.CreateText($"{ApplicationsConstants.CostsPaths.ExternalConfigsPath}/{config}.json"))
                {
                    writer.Write(ExternalConfig.ToJson(config));
                }
            }
        }

        private void InitEmbeddedConfigs()
        {
            var names = new[] { "FZ44Links.json", "PenaltiesCalculation.json" };
            foreach (var configName in names)
            {
                var config = GetEmbeddedConfig(configName);

                if (!embeddedConfigs.ContainsKey(config.MetaInfo.Type))
                {
                    embeddedConfigs.Add(config.MetaInfo.Type, config);
                }
            }
        }

        private void ReadDownloadedConfigs()
        {
            lock (downloadedConfigs)
            {
                var configs = GetDownloadedConfigs(ApplicationsConstants.CostsPaths.ExternalConfigsPath);
                // The lazy Where sees entries added inside this loop, so when two files carry the
                // same type, the first one enumerated wins. Types already cached keep their
                // in-memory entry.
                foreach (var item in configs.Where(item => item != null && !downloadedConfigs.ContainsKey(item.MetaInfo.Type)))
                {
                    downloadedConfigs.Add(item.MetaInfo.Type, item);
                }
            }
        }

        private ExternalConfig GetEmbeddedConfig(string configName)
        {
            // Resource names are the namespace prefix plus the file name, e.g.
            // Costs.Server.Core.EmbeddedData.FZ44Links.json.
            return ExternalConfig.FromJson(Resource.Name($"Costs.Server.Core.EmbeddedData.{configName}").AsString());
        }

        private IEnumerable<ExternalConfig> GetDownloadedConfigs(string path)
        {
            if (!Directory.Exists(path))
            {
                // A missing folder is created and treated as empty, so AddConfig later has a
                // directory to write into.
                Directory.CreateDirectory(path);
                return Enumerable.Empty<ExternalConfig>();
            }

            // Every file in the folder is parsed on each call; results without MetaInfo are
            // dropped.
            return Directory.GetFiles(path).Select(x => ExternalConfig.FromJson(File.ReadAllText(x))).Where(x => x?.MetaInfo != null);
        }
    }
}
