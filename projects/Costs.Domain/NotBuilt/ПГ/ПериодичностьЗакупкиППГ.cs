/*
 * Purchase frequencies for plan positions, each with a display text and a one-letter code.
 */
using Costs.Domain.Справочники;
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПГ
{
    public enum ПериодичностьЗакупкиППГ
    {
        /// <summary>
        /// Другая is 0, has no code and is the default. The other values rise with the length of
        /// the period, from 1 for daily to 365 for yearly.
        /// </summary>
        [Description("Другая")]
        Другая,

        [AbbreviationOrCode("D")]
        [Description("Ежедневно")]
        Ежедневно = 1,

        [AbbreviationOrCode("W")]
        [Description("Еженедельно")]
        Еженедельно = 7,

        [AbbreviationOrCode("B")]
        [Description("Два раза в месяц")]
        ДваРазаВМесяц = 15,

        [AbbreviationOrCode("M")]
        [Description("Ежемесячно")]
        Ежемесячно = 30,

        [AbbreviationOrCode("Q")]
        [Description("Ежеквартально")]
        Ежеквартально = 90,

        [AbbreviationOrCode("S")]
        [Description("Один раз в полгода")]
        ОдинРазВПолгода = 180,

        [AbbreviationOrCode("Y")]
        [Description("Один раз в год")]
        ОдинРазВГод = 365,
    }
}
