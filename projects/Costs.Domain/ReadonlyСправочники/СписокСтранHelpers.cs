/*
 * Extension helpers that find or identify countries in a country list, by name or by exact code
 * string.
 */
using System.Collections.Generic;
using System.Linq;

namespace Costs.Domain.ReadonlyСправочники
{
    public static class СписокСтранHelpers
    {
        public static Страна РоссийскаяФедерация(this IEnumerable<Страна> всеСтраны)
        {
            // Case-insensitive match on the full name. Returns null when no country matches.
            return всеСтраны.FirstOrDefault(z => string.Equals(z.Наименование, "Российская Федерация", System.StringComparison.InvariantCultureIgnoreCase));
        }

        public static bool IsРоссийскаяФедерация(this Страна страна)
        {
            // Exact string comparison, so leading zeros matter. A null country gives false.
            return страна != null && страна.Код == "643";
        }

        public static bool IsАрмения(this Страна страна)
        {
            // "51" would not match; only the three-character "051" does.
            return страна != null && страна.Код == "051";
        }

        public static bool IsКиргизия(this Страна страна)
        {
            return страна != null && страна.Код == "417";
        }

        public static bool IsБеларусь(this Страна страна)
        {
            return страна != null && страна.Код == "112";
        }

        public static bool IsКазхстан(this Страна страна)
        {
            return страна != null && страна.Код == "398";
        }


    }
}
