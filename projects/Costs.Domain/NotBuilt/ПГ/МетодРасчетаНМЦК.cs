/*
 * Methods for computing the initial maximum contract price, each with a display text and, for
 * every member except Другой, a short code from AbbreviationOrCode.
 */
using Costs.Domain.Справочники;
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПГ
{
    public enum МетодРасчетаНМЦК
    {
        [AbbreviationOrCode("C")]
        [Description("Метод сопоставимых рыночных цен (анализа рынка)")]
        МетодСопоставимыхРыночныхЦен,

        [AbbreviationOrCode("R")]
        [Description("Нормативный метод")]
        НормативныйМетод,

        [AbbreviationOrCode("T")]
        [Description("Тарифный метод")]
        ТарифныйМетод,

        [AbbreviationOrCode("D")]
        [Description("Проектно-сметный метод")]
        ПроектноСметныйМетод,

        [AbbreviationOrCode("E")]
        [Description("Затратный метод")]
        ЗатратныйМетод,

        /// <summary>
        /// Другой carries no AbbreviationOrCode, so it has no short code.
        /// </summary>
        [Description("Другой (не предусмотрен ч. 1 ст.22 44-ФЗ)")]
        Другой,

        /// <summary>
        /// The only code longer than one letter.
        /// </summary>
        [AbbreviationOrCode("O871N")]
        [Description("Метод по приказу Минздрава № 871н")]
        Приказ871,
    }
}
