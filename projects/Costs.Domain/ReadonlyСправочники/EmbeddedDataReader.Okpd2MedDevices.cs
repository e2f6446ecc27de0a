using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Costs.Domain.ReadonlyСправочники
{
    public partial class EmbeddedDataReader
    {
        /// <summary>
        /// ОКПД2 codes of medical devices: one "code TAB flag" line each, the flag being the КлассификацияМедИзделия alias
        /// ("false" for a medical device only, "true" for a code that also covers other goods).
        /// </summary>
        public static IDictionary<string, КлассификацияМедИзделия> ReadOkpd2МедИзделия()
        {
            var byAlias = typeof(КлассификацияМедИзделия).GetFields(BindingFlags.Public | BindingFlags.Static)
                .SelectMany(f => f.GetCustomAttributes<AliasAttribute>().Select(a => new { a.Alias, Value = (КлассификацияМедИзделия)f.GetValue(null) }))
                .ToDictionary(x => x.Alias, x => x.Value, StringComparer.OrdinalIgnoreCase);

            var result = new Dictionary<string, КлассификацияМедИзделия>();
            foreach (var line in ReadAllText("okpd2MedDevices.txt").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = line.Split('\t');
                result[parts[0].Trim()] = byAlias[parts[1].Trim()];
            }
            return result;
        }
    }
}
