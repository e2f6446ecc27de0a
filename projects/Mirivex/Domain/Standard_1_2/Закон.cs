/*
 * Lists the law or procurement regime a record falls under; members with Description carry display
 * text, and zero means none given.
 */
using Mirivex.Clr.Standard;

namespace Mirivex.Domain.Standard_1_2
{
    public enum Закон
    {
        [Description("-")]
        НеУказан = 0,
        [Description("94-ФЗ")]
        ФЗ_94 = 1,
        [Description("223-ФЗ")]
        ФЗ_223 = 2,
        [Description("44-ФЗ")]
        ФЗ_44 = 3,
        [Description("Коммерческая закупка")]
        КоммерческаяЗакупка = 4,
        ЗаконДВФ = 5,
        Zakon_152 = 6,
        /// <summary>
        /// Values are sequential, not bit flags, so Оба is a separate member rather than a
        /// combination of ФЗ_44 and ФЗ_223.
        /// </summary>
        [Description("44-ФЗ и 223-ФЗ")]
        Оба = 7,
        VO44_Реестр = 8,
        VO44_РеестрВыбранныйУчастник = 9,
        VO44_РеестрБезТребованиИЗаявок = 10,
        VO223 = 11,
        ЭП = 12,
        [Description("ПП 615")]
        ПП615 = 13,
        [Description("ПП 1352")]
        ПП1352 = 14
    }
}
