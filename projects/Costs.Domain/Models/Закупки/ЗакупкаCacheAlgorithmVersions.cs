/*
 * Enumerates numbered cache algorithm versions, each member's value equal to its suffix. Through
 * StringEnumConverter, Newtonsoft.Json writes each value as its member name, such as "V_7", rather
 * than as the number 7.
 */
using System.Collections.Concurrent;
using Newtonsoft.Json.Converters;

namespace Costs.Models.Закупки
{
    /// <summary>
    /// Версии алгоритмов в таблице Закупка.cache
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
    public enum ЗакупкаCacheAlgorithmVersions
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no named member.
        /// </summary>
        V_1 = 1,
        V_2 = 2,
        V_3 = 3,
        V_4 = 4,
        V_5 = 5,
        V_6 = 6,
        V_7 = 7,
        V_8 = 8,
        V_9 = 9,
        V_10 = 10,
        V_11 = 11,
        V_12 = 12,
        V_13 = 13,
        V_14 = 14,
        V_15 = 15,
        V_16 = 16,
        V_17 = 17,
        V_18 = 18,
        V_19 = 19,
        V_20 = 20,
        V_21 = 21,
        V_22 = 22,
        V_23 = 23,
        V_24 = 24,
        V_25 = 25,
        V_26 = 26,
        V_27 = 27,
        V_28 = 28,
        V_29 = 29,
        V_30 = 30,
        V_31 = 31,
        V_32 = 32,
        V_33 = 33,
        V_34 = 34,
        V_35 = 35,
        V_36 = 36,
        V_37 = 37,
        V_38 = 38,
        V_39 = 39,
        /// <summary>
        /// Highest defined version; values run contiguously from 1 to 40.
        /// </summary>
        V_40 = 40,
    }
}
