/*
 * Translates budget kinds to and from their two-digit codes through two static dictionaries that
 * the static constructor fills before first use. Map writes both directions, while OneSideMap
 * writes only code-to-kind. Several codes can therefore decode to one kind while encoding returns
 * only its main code: Get("13") gives ГородРФС, but Get(ГородРФС) gives "30". The schema-enum
 * overload reads the code from the member's XmlEnum attribute.
 */
using System.Collections.Generic;
using Costs.Eis.Scheme.Fz44;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;

namespace Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping {
    public static class ВидБюджетаКодMapper {
        private static Dictionary<ВидБюджета, string>
            кодыБюджетов =
                new Dictionary<ВидБюджета, string>();

        private static Dictionary<string, ВидБюджета>
            видБюджетаПоКоду =
                new Dictionary<string, ВидБюджета>();

        static ВидБюджетаКодMapper() {
            InitКодыБюджетов();
        }

        private static void InitКодыБюджетов() {
            // Clearing first lets the method rebuild the tables without keeping stale pairs.
            кодыБюджетов.Clear();
            видБюджетаПоКоду.Clear();

            // These calls set the main code of each kind and make it decodable.
            Map(ВидБюджета.ФедеральныйБюджет, "60");
            Map(ВидБюджета.ГосударственныйВнебюджетныйФонд, "70");
            Map(ВидБюджета.БюджетТерриториальногоВнебюджетногоФонда, "80");
            Map(ВидБюджета.НеопределенныајВнебюджетныйФонд, "90");

            Map(ВидБюджета.БюджетСубъектаРоссийскойФедерации, "10");
            Map(ВидБюджета.ФедеральнаяТерритория, "20");
            Map(ВидБюджета.ГородРФС, "30");
            Map(ВидБюджета.ТФОМС_Фед, "41");
            Map(ВидБюджета.ГородИТО_ТФОМС, "42");
            Map(ВидБюджета.ТФОМС_ТОПС, "43");
            Map(ВидБюджета.НеопределеннаяСтатья, "50");

            // These alternate codes decode only. Indexer assignment would silently replace an
            // entry if one of them repeated a code already set by Map.
            OneSideMap("11", ВидБюджета.БюджетСубъектаРоссийскойФедерации);
            OneSideMap("12", ВидБюджета.ФедеральнаяТерритория);
            OneSideMap("13", ВидБюджета.ГородРФС);
            OneSideMap("14", ВидБюджета.ТФОМС_Фед);
            OneSideMap("15", ВидБюджета.ТФОМС_ТОПС);
            OneSideMap("16", ВидБюджета.ГородИТО_ТФОМС);
            OneSideMap("17", ВидБюджета.НеопределеннаяСтатья);

            OneSideMap("21", ВидБюджета.ФедеральныйБюджет);
            OneSideMap("22", ВидБюджета.ГосударственныйВнебюджетныйФонд);
            OneSideMap("23", ВидБюджета.БюджетТерриториальногоВнебюджетногоФонда);
            OneSideMap("24", ВидБюджета.НеопределенныајВнебюджетныйФонд);
        }

        private static void OneSideMap(string код, ВидБюджета видБюджета) {
            видБюджетаПоКоду[код] = видБюджета;
        }

        /// <summary>
        /// A second call for the same kind replaces its code, yet the old code still decodes.
        /// </summary>
        private static void Map(ВидБюджета видБюджета, string код) {
            кодыБюджетов[видБюджета] = код;
            видБюджетаПоКоду[код] = видБюджета;
        }

        /// <summary>
        /// Throws KeyNotFoundException for a kind that has no code; call Contains first.
        /// </summary>
        public static string Get(ВидБюджета видБюджета) {
            return кодыБюджетов[видБюджета];
        }

        public static bool Contains(ВидБюджета видБюджета) {
            return кодыБюджетов.ContainsKey(видБюджета);
        }

        /// <summary>
        /// Accepts main and alternate codes, matched exactly with no trimming; an unknown code
        /// throws.
        /// </summary>
        public static ВидБюджета Get(string кодБюджета) {
            return видБюджетаПоКоду[кодБюджета];
        }

        public static bool Contains(string кодБюджета) {
            return видБюджетаПоКоду.ContainsKey(кодБюджета);
        }

        /// <summary>
        /// The code is the Name of the XmlEnum attribute on the member. Returns null when there is
        /// no attribute, the name is empty, or the code is unknown, instead of throwing.
        /// </summary>
        public static ВидБюджета? Get(budgetLevelElectronicContractType budgetLevel) {
            var код = budgetLevel.GetEnumElementAttributeValue<System.Xml.Serialization.XmlEnumAttribute>()?.Name;
            if (string.IsNullOrEmpty(код) || !видБюджетаПоКоду.TryGetValue(код, out var видБюджета)) {
                return null;
            }

            return видБюджета;
        }
    }
}
