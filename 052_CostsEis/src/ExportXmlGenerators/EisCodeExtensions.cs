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
    }
}
