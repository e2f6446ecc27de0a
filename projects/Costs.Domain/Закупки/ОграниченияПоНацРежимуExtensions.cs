/*
 * Formats a nullable ОграниченияПоНацРежиму flag value as space-separated Russian words for
 * display.
 */
using System.Collections.Generic;

namespace Costs.Domain.Закупки {
    public static class ОграниченияПоНацРежимуExtensions {
        /// <summary>
        /// Null gives "" and Нет gives "Нет". Otherwise the set flags are joined in a fixed order,
        /// so Запрет|Преимущество gives "Запрет Преимущество".
        /// </summary>
        public static string PrintНацРежим(this ОграниченияПоНацРежиму? режим) {
            if (режим == null) {
                return "";
            }
            if (режим == ОграниченияПоНацРежиму.Нет) {
                return "Нет";
            }
            var strs = new List<string>();
            if (режим.Value.HasFlag(ОграниченияПоНацРежиму.Запрет)) {
                strs.Add("Запрет");
            }
            if (режим.Value.HasFlag(ОграниченияПоНацРежиму.Ограничение)) {
                strs.Add("Ограничение");
            }
            if (режим.Value.HasFlag(ОграниченияПоНацРежиму.Преимущество)) {
                strs.Add("Преимущество");
            }
            return string.Join(" ", strs);
        }
    }
}
