using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace Mirivex.Domain
{
    /// <summary>
    /// Вид внешнего конфигурационного файла, обновляемого независимо от программы.
    /// </summary>
    public enum ExternalConfigType
    {
        FZ44Links,
        PenaltiesCalculation
    }

    /// <summary>
    /// Описание внешнего конфига: вид и версия вида "1.2.3".
    /// </summary>
    public class ExternalConfigMetaInfo
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public ExternalConfigType Type { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// Версия числом для сравнения: до трёх частей по три разряда ("1.2.3" - 1002003).
        /// Нечисловые или отсутствующие части считаются нулями.
        /// </summary>
        public int VersionToInt()
        {
            var parts = (Version ?? string.Empty).Split('.');
            var result = 0;
            for (var i = 0; i < 3; i++)
            {
                var part = i < parts.Length && int.TryParse(parts[i], out var n) ? Math.Max(0, Math.Min(n, 999)) : 0;
                result = result * 1000 + part;
            }
            return result;
        }

        public bool IsLowerVersionThan(ExternalConfigMetaInfo other)
        {
            return other != null && VersionToInt() < other.VersionToInt();
        }

        public override string ToString() => $"{Type}_{Version}";
    }

    /// <summary>
    /// Внешний конфиг: описание и содержимое (произвольный json, разбираемый потребителем).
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
        /// Null для пустого или нечитаемого текста.
        /// </summary>
        public static ExternalConfig FromJson(string json)
        {
            if (string.IsNullOrWhiteSpace(json))
                return null;
            try
            {
                return JsonConvert.DeserializeObject<ExternalConfig>(json);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        public override string ToString() => MetaInfo?.ToString() ?? "ExternalConfig";
    }
}
