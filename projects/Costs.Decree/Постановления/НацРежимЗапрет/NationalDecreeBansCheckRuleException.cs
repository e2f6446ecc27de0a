using System;

namespace Costs.Decree.Постановления.НацРежимЗапрет
{
    /// <summary>
    /// Each sub-clause exception holds its own bit, so a rule can allow several exceptions at once
    /// by OR-ing them, and None (zero) means no exception applies. The underlying type is int, so
    /// bits 0 through 30 are usable; the values shown run up to bit 22. The exceptions of clause 5
    /// take consecutive bits in letter order, and the clause 10 exception continues from the next
    /// free bit. Any new member needs an unused single bit, and the existing values must stay
    /// fixed, because shared bits would let one exception test as another.
    /// </summary>
    [Flags]
    public enum NationalDecreeBansCheckRuleException
    {
        /// <summary>
        /// Пустое исключение
        /// </summary>
        None = 0,

        /// <summary>
        /// подпункта "а" пункта 5
        /// </summary>
        Подпункт_А_Пункт_5 = 1 << 0,

        /// <summary>
        /// подпункта "б" пункта 5
        /// </summary>
        Подпункт_Б_Пункт_5 = 1 << 1,

        /// <summary>
        /// подпункта "в" пункта 5
        /// </summary>
        Подпункт_В_Пункт_5 = 1 << 2,

        /// <summary>
        /// подпункта "г" пункта 5
        /// </summary>
        Подпункт_Г_Пункт_5 = 1 << 3,

        /// <summary>
        /// подпункта "д" пункта 5
        /// </summary>
        Подпункт_Д_Пункт_5 = 1 << 4,

        /// <summary>
        /// подпункта "е" пункта 5
        /// </summary>
        Подпункт_Е_Пункт_5 = 1 << 5,

        /// <summary>
        /// подпункта "ж" пункта 5
        /// </summary>
        Подпункт_Ж_Пункт_5 = 1 << 6,

        /// <summary>
        /// подпункта "з" пункта 5
        /// </summary>
        Подпункт_З_Пункт_5 = 1 << 7,

        /// <summary>
        /// подпункта "и" пункта 5
        /// </summary>
        Подпункт_И_Пункт_5 = 1 << 8,

        /// <summary>
        /// подпункта "к" пункта 5
        /// </summary>
        Подпункт_К_Пункт_5 = 1 << 9,

        /// <summary>
        /// подпункта "л" пункта 5
        /// </summary>
        Подпункт_Л_Пункт_5 = 1 << 10,

        /// <summary>
        /// подпункта "м" пункта 5
        /// </summary>
        Подпункт_М_Пункт_5 = 1 << 11,

        /// <summary>
        /// подпункта "н" пункта 5
        /// </summary>
        Подпункт_Н_Пункт_5 = 1 << 12,

        /// <summary>
        /// подпункта "о1" пункта 5
        /// </summary>
        Подпункт_О1_Пункт_5 = 1 << 13,

        /// <summary>
        /// подпункта "о2" пункта 5
        /// </summary>
        Подпункт_О2_Пункт_5 = 1 << 14,

        /// <summary>
        /// подпункта "п" пункта 5
        /// </summary>
        Подпункт_П_Пункт_5 = 1 << 15,

        /// <summary>
        /// подпункта "р" пункта 5
        /// </summary>
        Подпункт_Р_Пункт_5 = 1 << 16,

        /// <summary>
        /// подпункта "с" пункта 5
        /// </summary>
        Подпункт_С_Пункт_5 = 1 << 17,

        /// <summary>
        /// подпункта "т1" пункта 5
        /// </summary>
        Подпункт_Т1_Пункт_5 = 1 << 18,

        /// <summary>
        /// подпункта "т2" пункта 5
        /// </summary>
        Подпункт_Т2_Пункт_5 = 1 << 19,

        /// <summary>
        /// подпункта "у1" пункта 5
        /// </summary>
        Подпункт_У1_Пункт_5 = 1 << 20,

        /// <summary>
        /// подпункта "у2" пункта 5
        /// </summary>
        Подпункт_У2_Пункт_5 = 1 << 21,

        #region Поэтапное импортозамещение

        /// <summary>
        /// подпункта "м" пункта 10
        /// </summary>
        Подпункт_М_Пункт_10 = 1 << 22,

        #endregion Поэтапное импортозамещение

        МинимальнаяПотребительскаяУпаковка = 1 << 23,
        ЕдиницаМатериалаСПолнойНоменклатурнойПозицией = 1 << 24,
    }
}
