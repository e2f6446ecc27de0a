/*
 * Renders a dictionary as one "key : value" line per entry, joined by newlines in enumeration
 * order.
 */
using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Helpers
{
    public static class DictionaryHelpers
    {
        public static string Stringify<T1, T2>(this IDictionary<T1, T2> dictionary)
        {
            var query = dictionary.Select(kvp => $"{kvp.Key} : {kvp.Value}");
            return string.Join("\n", query);
        }
    }
}
