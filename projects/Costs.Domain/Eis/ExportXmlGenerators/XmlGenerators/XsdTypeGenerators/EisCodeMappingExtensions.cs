using System;
using System.Reflection;
using Costs.Domain.EisMappings;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    /// <summary>
    /// The EIS code of an enum value, taken from its EisCode attribute; a missing value or a value
    /// without a code gives null, so NotEmpty leaves the element out.
    /// </summary>
    internal static class EisCodeMappingExtensions
    {
        public static string MapEisCode<T>(this T? value) where T : struct, Enum
        {
            return value.HasValue ? value.Value.MapEisCode() : null;
        }

        public static string MapEisCode<T>(this T value) where T : struct, Enum
        {
            return typeof(T).GetField(value.ToString())?.GetCustomAttribute<EisCodeAttribute>()?.Code;
        }
    }
}
