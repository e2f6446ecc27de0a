using System;
using System.Reflection;
using Costs.Domain.EisMappings;

namespace Costs.Eis
{
    /// <summary>
    /// The EIS code of an enum value, from its EisCode attribute; a missing value or a value without
    /// a code gives null.
    /// </summary>
    public static class EisCodeExtensions
    {
        public static string GetEisCode<T>(this T value) where T : struct, Enum
        {
            return typeof(T).GetField(value.ToString())?.GetCustomAttribute<EisCodeAttribute>()?.Code;
        }

        public static string GetNullableEisCode<T>(this T? value) where T : struct, Enum
        {
            return value.HasValue ? value.Value.GetEisCode() : null;
        }

        /// <summary>
        /// The enum value whose EisCode attribute equals the given code; null when the code is
        /// empty or no value carries it.
        /// </summary>
        public static T? MapEisCode<T>(string code) where T : struct, Enum
        {
            if (string.IsNullOrEmpty(code))
                return null;
            foreach (T value in Enum.GetValues(typeof(T)))
            {
                if (value.GetEisCode() == code)
                    return value;
            }
            return null;
        }

        /// <summary>
        /// Maps a scheme enum value by its XML name (the XmlEnum name where it has one).
        /// </summary>
        public static T? MapEisCode<T>(Enum code) where T : struct, Enum
        {
            if (code == null)
                return null;
            var name = code.GetType().GetField(code.ToString())?.GetCustomAttribute<System.Xml.Serialization.XmlEnumAttribute>()?.Name;
            return MapEisCode<T>(name ?? code.ToString());
        }
    }
}
