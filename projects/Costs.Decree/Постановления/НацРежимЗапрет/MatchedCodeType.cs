using System;

namespace Costs.Decree.Постановления.НацРежимЗапрет
{
    /// <summary>
    /// Flags can be combined, so one lookup may report several match kinds together. None is zero
    /// and means no flag is set.
    /// </summary>
    [Flags]
    public enum MatchedCodeType
    {
        /// <summary>
        /// Ничего не найдено.
        /// </summary>
        None = 0,

        /// <summary>
        /// Найден исходный код, совпавший с идентификатором кода классификатора.
        /// </summary>
        OriginalCode = 1,

        /// <summary>
        /// Найден код классификатора.
        /// </summary>
        ClassifierCode = 1 << 1,

        /// <summary>
        /// Найден код НКМИ
        /// </summary>
        Nkmi = 1 << 2
    }
}
