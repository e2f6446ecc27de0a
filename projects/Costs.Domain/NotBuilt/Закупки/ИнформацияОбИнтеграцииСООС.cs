/*
 * Stores a versioned entity's link to the ЕИС: registry, plan and position numbers, the
 * schedule-plan type, send and import state, and import info. The static helper checks a
 * procurement method against one fixed method, takes a year from a position registry number, and
 * maps a year to a schedule-plan type.
 */
using System;
using Newtonsoft.Json;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки
{
    public class ИнформацияОбИнтеграцииСООС : VersionedEntityImpl
    {
        public virtual string РеестровыйНомер { get; set; }

        public virtual bool ОтправлятьВнешнийНомерПозиции { get; set; }
        public virtual ТипПланаГрафика ТипПланаГрафика { get; set; } = ТипПланаГрафика.С2020года;
        public virtual bool ПриостановитьЗагрузку { get; set; }
        public virtual DateTime? ВремяПопыткиОтправкиВЕис { get; set; }

        [NonDumped]
        public virtual DateTime? ВремяПоследнегоСохраненияПриИмпортеИзЕисUtc { get; set; }

        public virtual string НомерПозицииВПланГрафике { get; set; }

        /// <summary>
        /// Данное поле относится только к ПГ со схемами до 2017 года.
        /// </summary>
        public virtual int? НомерЗакупкиВРамкахППГ { get; set; }

        public virtual string РеестровыйНомерПланаГрафикаЯвный { get; set; }

        /// <summary>
        /// Данное поле будет у Плана закупок.
        /// </summary>
        public virtual string ИКЗ { get; set; }

        /// <summary>
        /// Данное поле будет у Плана закупок.
        /// </summary>
        public virtual string НомерПланаЗакупок { get; set; }

        /// <summary>
        /// Данное поле будет у Плана закупок.
        /// </summary>
        public virtual long? НомерЗакупкиВРамкахППЗ { get; set; }

        public virtual string EisContractGuid { get; set; }

        /// <summary>
        /// New records send the external position number by default, and ТипПланаГрафика starts as
        /// С2020года.
        /// </summary>
        public ИнформацияОбИнтеграцииСООС()
        {
            ОтправлятьВнешнийНомерПозиции = true;
        }

        public virtual string GuessРеестровыйНомерПланаГрафикаДо2016()
        {
            // Drops the first character and the last six: for the 10-character number ABCDEFGHIJ,
            // Substring(1, 3) gives BCD. Numbers shorter than 8 characters, empty or null give "".
            if (!НомерПозицииВПланГрафике.IsNullOrEmpty() && НомерПозицииВПланГрафике.Length >= 8)
                return НомерПозицииВПланГрафике.Substring(1, НомерПозицииВПланГрафике.Length - 7);
            return "";
        }

        public virtual ImportFromEisInfo ЗагрузкаInfo { get; set; }

        /// <summary>
        /// Excluded from Newtonsoft.Json serialization.
        /// </summary>
        [JsonIgnore]
        public virtual string ЗагрузкаInfoJson { get; set; }
    }

    public static class ИнформацияОбИнтеграцииСООСHelper
    {
        public static bool ТребуетсяНомерПланаГрафикаДо2017(СпособЗакупки способЗакупки)
        {
            // True only when the method equals, by СпособЗакупки's == operator, the one built from
            // _44_ФЗ, ОдинВДва and Ч44Ст93П4 with the flags false and true.
            return способЗакупки == new СпособЗакупки(Закон._44_ФЗ, ТипРазмещения.ОдинВДва, СлучайРазмещения.Ч44Ст93П4, false, true);
        }

        public static int? GuessГодПланаГрафика(string реестровыйНомерПозицииПГ)
        {
            // Takes four digits at the very start or right after a leading П44: "П442019..." gives
            // 2019, "2018..." gives 2018, and "X2018" gives null. Null input is treated as empty
            // and also gives null.
            var match = System.Text.RegularExpressions.Regex.Match(реестровыйНомерПозицииПГ ?? "", @"(?<=^П44|^)(\d{4})");
            if (match.Success)
                return int.Parse(match.Value);
            return null;
        }

        public static ТипПланаГрафика ОпределитьТипПГ(int year)
        {
            // 2016 gives До2017года, 2017 to 2019 give С2017года, and 2020 or later gives
            // С2020года.
            if (year < 2017)
                return ТипПланаГрафика.До2017года;
            if (year < 2020)
                return ТипПланаГрафика.С2017года;
            return ТипПланаГрафика.С2020года;
        }
    }
}
