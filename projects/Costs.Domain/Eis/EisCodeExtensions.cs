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
        /// <summary>
        /// The enum value whose EisCode attribute carries the code; default(T) for a missing or
        /// unknown code.
        /// </summary>
        public static T MapEisCodeOrDefault<T>(this string code) where T : struct, Enum
        {
            foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
                if (code != null && field.GetCustomAttribute<EisCodeAttribute>()?.Code == code)
                    return (T)field.GetValue(null);
            return default(T);
        }

        public static string GetEisCode<T>(this T value) where T : struct, Enum
        {
            return typeof(T).GetField(value.ToString())?.GetCustomAttribute<EisCodeAttribute>()?.Code;
        }

        public static string GetNullableEisCode<T>(this T? value) where T : struct, Enum
        {
            return value.HasValue ? value.Value.GetEisCode() : null;
        }

        /// <summary>
        /// The enum value whose EisCode attribute carries this code; a null code gives null, an
        /// unknown one throws.
        /// </summary>
        public static T? MapEisCode<T>(this string code) where T : struct, Enum
        {
            if (code == null)
                return null;
            foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
                if (field.GetCustomAttribute<EisCodeAttribute>()?.Code == code)
                    return (T)field.GetValue(null);
            throw new ArgumentException($"Неизвестный код ЕИС {code} для {typeof(T).Name}");
        }

        /// <summary>
        /// A scheme enum value carries its EIS code as its XML name (XmlEnum, else the member name).
        /// </summary>
        public static T? MapEisCode<T>(this Enum code) where T : struct, Enum
        {
            if (code == null)
                return null;
            var name = code.ToString();
            return (code.GetType().GetField(name)?.GetCustomAttribute<System.Xml.Serialization.XmlEnumAttribute>()?.Name ?? name).MapEisCode<T>();
        }
    }
}
