using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Mirivex.Domain
{
    /// <summary>
    /// Kinds of signed settings the server downloads from the configs service and hands to clients.
    /// </summary>
    public enum ExternalConfigType
    {
        FZ44Links,
        PenaltiesCalculation
    }

    /// <summary>
    /// Identity of one external config: its kind, its version (a.b.c) and the lowest program
    /// version that may take it.
    /// </summary>
    public class ExternalConfigMetaInfo
    {
        public ExternalConfigType Type { get; set; }

        public string Version { get; set; }

        public string MinTargetVersion { get; set; }

        /// <summary>
        /// The version as one comparable number: a.b.c gives a*1000000 + b*1000 + c; a missing or
        /// unreadable version is 0.
        /// </summary>
        public int VersionToInt()
        {
            if (!System.Version.TryParse(Version ?? string.Empty, out var v))
            {
                return 0;
            }
            return v.Major * 1000000 + v.Minor * 1000 + Math.Max(v.Build, 0);
        }

        public bool IsLowerVersionThan(ExternalConfigMetaInfo other)
        {
            return other != null && VersionToInt() < other.VersionToInt();
        }

        public override string ToString()
        {
            return $"{Type}_{Version}";
        }
    }

    /// <summary>
    /// One external config: its meta info and the settings themselves as JSON (Config).
    /// </summary>
    public class ExternalConfig
    {
        public ExternalConfigMetaInfo MetaInfo { get; set; }

        public JToken Config { get; set; }

        public static string ToJson(ExternalConfig config)
        {
            return JsonConvert.SerializeObject(config, Formatting.Indented);
        }

        /// <summary>
        /// Text that is not a config gives null.
        /// </summary>
        public static ExternalConfig FromJson(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<ExternalConfig>(json);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        public override string ToString()
        {
            return MetaInfo?.ToString() ?? "ExternalConfig";
        }
    }
}
