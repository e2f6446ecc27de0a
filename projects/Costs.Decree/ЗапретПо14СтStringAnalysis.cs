/*
 * Detects whether a text cites a given decree number. Each number has its own regex, built lazily
 * on first use and then shared. Each УстановленЗапрет method matches against its regex and treats
 * null input as an empty string, so null returns false.
 */
using Costs.Decree.Dictionary.Interfaces;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using static Costs.Decree.Dictionary.КлассификаторStandard;

namespace Costs.Decree
{
    /// <summary>
    /// Анализ текста на наличие ссылок на постановления № 656 и № 791.
    /// </summary>
    public static class ЗапретПо14СтStringAnalysis
    {
        static Lazy<Regex> regex_656 = new Lazy<Regex>(() => new Regex(CreatePatternByНомерПостановления("656")));
        private static string CreatePatternByНомерПостановления(string номерПостановления) =>
            @"[№N#]\s*" + номерПостановления + @"(\D|$)";
        static Lazy<Regex> regex_791 = new Lazy<Regex>(() => new Regex(CreatePatternByНомерПостановления("791")));

        public static bool УстановленЗапрет656(this string input) => regex_656.Value.IsMatch(input ?? "");
        /// <summary>
        /// Unlike most of its neighbours, this method and УстановленЗапрет878 are not extension
        /// methods and must be called with the string as an argument.
        /// </summary>
        public static bool УстановленЗапрет791(string input) => regex_791.Value.IsMatch(input ?? "");
        static Lazy<Regex> regex_878 = new Lazy<Regex>(() => new Regex(CreatePatternByНомерПостановления("878")));
        public static bool УстановленЗапрет878(string input) => regex_878.Value.IsMatch(input ?? "");
        static Lazy<Regex> regex_1236 = new Lazy<Regex>(() => new Regex(CreatePatternByНомерПостановления("1236")));
        public static bool УстановленЗапрет1236(this string input) => regex_1236.Value.IsMatch(input ?? "");
        static Lazy<Regex> regex_1289 = new Lazy<Regex>(() => new Regex(CreatePatternByНомерПостановления("1289")));
        public static bool УстановленЗапрет1289(this string input) => regex_1289.Value.IsMatch(input ?? "");
        static Lazy<Regex> regex_832 = new Lazy<Regex>(() => new Regex(CreatePatternByНомерПостановления("832")));
        public static bool УстановленЗапрет832(this string input) => regex_832.Value.IsMatch(input ?? "");
        static Lazy<Regex> regex_102 = new Lazy<Regex>(() => new Regex(CreatePatternByНомерПостановления("102")));
        public static bool УстановленЗапрет102(this string input) => regex_102.Value.IsMatch(input ?? "");
    }
}
