/*
 * Maps each instruction for how a procurement participant fills in a characteristic value to its
 * EIS code and to three display texts. The code and all the texts sit in attributes on each
 * member, so anything that reads them starts from the enum member. Description comes from
 * System.ComponentModel, while EisCode, FullDescription and WebDescription come from this project.
 */
using Costs.Domain.EisMappings;
using System.ComponentModel;

namespace Costs.Domain.Характеристики
{
    /// <summary>
    /// Stored as byte. Each EIS code is the ordinal plus one; for example, ОдноЗначение is 2 and
    /// has code "3". Every member carries three texts: a short description, a full description and
    /// a web description. When adding a member, supply all three and the next code.
    /// </summary>
    public enum ИнструкцияХарактеристики : byte
    {
        /// <summary>
        /// Ordinal 0 has code "1". The first five members cover what the participant states in the
        /// bid, and they differ only in how many values are allowed.
        /// </summary>
        [EisCode("1")]
        [Description("Диапазон значений")]
        [FullDescription("Участник закупки указывает в заявке диапазон значений характеристики")]
        [WebDescription("Диапазон значений характеристики")]
        Диапазон,

        [EisCode("2")]
        [Description("Конкретное значение")]
        [FullDescription("Участник закупки указывает в заявке конкретное значение характеристики")]
        [WebDescription("Конкретное значение характеристики")]
        КонкретноеЗначение,

        [EisCode("3")]
        [Description("Только одно значение")]
        [FullDescription("Участник закупки указывает в заявке только одно значение характеристики")]
        [WebDescription("Только одно значение характеристики")]
        ОдноЗначение,

        [EisCode("4")]
        [Description("Одно или несколько значений")]
        [FullDescription("Участник закупки указывает в заявке одно или несколько значений характеристики")]
        [WebDescription("Одно или несколько значений характеристики")]
        НесколькоЗначений,

        [EisCode("5")]
        [Description("Все значения")]
        [FullDescription("Участник закупки указывает в заявке все значения характеристики")]
        [WebDescription("Все значения характеристики")]
        ВсеЗначения,

        /// <summary>
        /// From this member on, the participant does not choose the value. Its ordinal is 5, so its
        /// code is "6".
        /// </summary>
        [EisCode("6")]
        [Description("Не может изменяться")]
        [FullDescription("Значение характеристики не может изменяться участником закупки")]
        [WebDescription("Не может изменяться участником закупки")]
        НеИзменяется,

        /// <summary>
        /// From this member on, all three texts are the same string, so choosing between the short,
        /// full or web text changes nothing.
        /// </summary>
        [EisCode("7")]
        [Description("Должен быть показатель 1")]
        [FullDescription("Должен быть показатель 1")]
        [WebDescription("Должен быть показатель 1")]
        ДолженБытьПоказатель1,

        [EisCode("8")]
        [Description("Должен быть показатель 2")]
        [FullDescription("Должен быть показатель 2")]
        [WebDescription("Должен быть показатель 2")]
        ДолженБытьПоказатель2,

        [EisCode("9")]
        [Description("Не изменяется, равно одному")]
        [FullDescription("Не изменяется, равно одному")]
        [WebDescription("Не изменяется, равно одному")]
        НеИзменяетсяРавноОдному,

        /// <summary>
        /// Ordinal 9 gives code "10", the first two-digit code, so the codes are strings of varying
        /// length, not single characters.
        /// </summary>
        [EisCode("10")]
        [Description("Не изменяется, равно описанию")]
        [FullDescription("Не изменяется, равно описанию")]
        [WebDescription("Не изменяется, равно описанию")]
        НеИзменяетсяРавноОписанию,

        [EisCode("11")]
        [Description("Не изменяется, равное всем")]
        [FullDescription("Не изменяется, равное всем")]
        [WebDescription("Не изменяется, равное всем")]
        НееИзменяетсяРавноеВсем,

        /// <summary>
        /// This is the last member, with ordinal 11 and code "12". A new member would take ordinal
        /// 12 and code "13".
        /// </summary>
        [EisCode("12")]
        [Description("Показатели описываются в том числе")]
        [FullDescription("Показатели описываются в том числе")]
        [WebDescription("Показатели описываются в том числе")]
        ПоказателиОписываютсяВТомЧисле
    }
}
