using System;

namespace Costs.VersionInfo
{
    /// <summary>
    /// Everything here is a compile-time constant or a static readonly value, so it is fixed for
    /// the whole run of the process.
    /// </summary>
    public static class VersionInfo
    {
        /// <summary>
        /// Version.
        /// </summary>
        public const String Version = "26.3.2";

        /// <summary>
        /// InfoVersion (informational version).<br/>
        /// Will be used to create NuGet package.<br/>
        /// Used to check version inside application.<br/>
        /// Used in Inno Setup to check version for installation.<br/>
        /// </summary>
        public const String InfoVersion = "26.3.2";

        /// <summary>
        /// Commit for last build (the one the server reports and the client checks: 9420f1).
        /// </summary>
        public const String CommitHash = "9420f1";

        /// <summary>
        /// Each member carries an explicit number so that a cache version written earlier still
        /// maps to the same member. Renumbering or reusing a value would make an old cache match
        /// the current method and skip the rebuild.
        /// </summary>
        public enum ЗакупкаCacheAlgorithmVersions
        {
            /// <summary>
            /// The values run from 1 with no gaps, so each change to the calculation takes the next
            /// integer.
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
            /// <summary>
            /// Adding a member does not change the current version. A rebuild is triggered only
            /// when the constant below is pointed at a different member.
            /// </summary>
            V_39 = 39,
        };
        
        /// <summary>
        /// If версия алгоритма кэша закупок differ from текущей - need to начать просчёт заново.<br/>
        /// Обновить when adding новый baseline product flag.<br/>
        /// Previous: <see cref="ЗакупкаCacheAlgorithmVersions.V_37"/> (Добавлен новый флаг baseline <see cref="BusinessProcesses.Лоты.LotProductSetBaselineFlags.ЭффективностьПоПотребителямИ6МесДинамикаИПрогнозПродлженияТендера"/>);
        /// Текущая: <see cref="ЗакупкаCacheAlgorithmVersions.V_38"/> (Добавлен новый флаг baseline <see cref="BusinessProcesses.Лоты.LotProductSetBaselineFlags.НачисленныеКуплены2024"/> для анализа по будущей оплате).
        /// </summary>
        public const ЗакупкаCacheAlgorithmVersions ЗакупкаCacheAlgorithmVersion = ЗакупкаCacheAlgorithmVersions.V_38;
        
        /// <summary>
        /// Дата обновления для использования в лицензиях.<br/>
        /// <b>Не трогать! - для соответствия лицензионному ключу пользователя.</b>
        /// Установлена при переходе на новёй патч: <b>10.03.2026</b> 3.26.7/943
        /// </summary>
        public static readonly DateTime UpdateDateForLicensePurpose = new DateTime(2026, 3, 10);
    }
}
