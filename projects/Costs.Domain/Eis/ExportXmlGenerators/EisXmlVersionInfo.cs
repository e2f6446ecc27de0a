using System;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Costs.Eis.Scheme.Fz44;

namespace Costs.Eis.ExportXmlGenerators
{
    /// <summary>
    /// The EIS scheme version written into the schemeVersion attribute of generated documents:
    /// the newest version the 44-FZ scheme (schemeVersionType) knows.
    /// </summary>
    public static class EisXmlVersionInfo
    {
        public static readonly string XmlGeneratedSchemeVersion = NewestSchemeVersion();

        private static string NewestSchemeVersion()
        {
            return typeof(schemeVersionType)
                .GetFields(BindingFlags.Public | BindingFlags.Static)
                .Select(f => f.GetCustomAttribute<XmlEnumAttribute>()?.Name)
                .Where(n => n != null)
                .OrderBy(n => Version.Parse(n))
                .Last();
        }
    }
}
