/*
 * Special purchase types in the ПГ20 schedule, each tied to a 44-ФЗ clause by a display text and a
 * code.
 */
using Costs.Domain.Справочники;
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПГ20
{
    public enum ТипОсобойЗакупки
    {
        /// <summary>
        /// Values start at 2 and skip 7, so 0, 1 and 7 name no type; stored numbers depend on these
        /// exact values.
        /// </summary>
        [AbbreviationOrCode("P4_1_93")]
        [Description("Закупки в соответствии с п.4 ч.1 ст. 93 44-ФЗ")]
        ЗакупкиДо600 = 2,

        /// <summary>
        /// Codes for clauses of ч.1 ст.93 follow P&lt;пункт&gt;_1_93, as P5_1_93 for п.5 here.
        /// </summary>
        [AbbreviationOrCode("P5_1_93")]
        [Description("Закупки в соответствии с п.5 ч.1 ст. 93 44-ФЗ")]
        ЗакупкиУчрежденийКультурыДо600 = 3,

        [AbbreviationOrCode("P23_1_93")]
        [Description("Закупки в соответствии с п.23 ч.1 ст. 93 44-ФЗ")]
        УслугиПоСодержаниюПомещений = 4,

        [AbbreviationOrCode("P26_1_93")]
        [Description("Закупки в соответствии с п.26 ч.1 ст. 93 44-ФЗ")]
        СлужебнаяКомандировка = 5,

        [AbbreviationOrCode("P33_1_93")]
        [Description("Закупки в соответствии с п.33 ч.1 ст. 93 44-ФЗ")]
        УслугиПреподавателяИЭкскурсовода = 6,

        [AbbreviationOrCode("P42_1_93")]
        [Description("Закупки в соответствии с п.42 ч.1 ст. 93 44-ФЗ")]
        ОбработкаСтатистическихДанных = 8,

        [AbbreviationOrCode("P44_1_93")]
        [Description("Закупки в соответствии с п.44 ч.1 ст. 93 44-ФЗ")]
        ДоступКСпециализированнымБазамДанных = 9,

        /// <summary>
        /// Its code follows a different pattern from the ч.1 ст.93 entries.
        /// </summary>
        [AbbreviationOrCode("P12_93_44")]
        [Description("Закупки в соответствии с ч.12 ст. 93 44-ФЗ")]
        ЕдинственныйПоставщикЧ12Ст93 = 10,

        [AbbreviationOrCode("P2_8_24")]
        [Description("Закупки в соответствии с п.2 ч.10 ст. 24 44-ФЗ")]
        ЛекарстваПоМедицинскимПоказаниям2022 = 11,
    }
}
