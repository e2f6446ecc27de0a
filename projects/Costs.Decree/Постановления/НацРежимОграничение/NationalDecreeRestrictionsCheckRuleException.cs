using System;

namespace Costs.Decree.Постановления.НацРежимОграничение
{
    /// <summary>
    /// A separate flags type for restrictions, so its bits never mix with the ban exceptions even
    /// where the numbers coincide. The clause 6 sub-clauses take bits 0 to 3 in letter order, and
    /// None (zero) means no exception.
    /// </summary>
    [Flags]
    public enum NationalDecreeRestrictionsCheckRuleException
    {
        /// <summary>
        /// Пустое исключение
        /// </summary>
        None = 0,

        /// <summary>
        /// подпункта "а" пункта 6
        /// </summary>
        Подпункт_А_Пункт_6 = 1 << 0,

        /// <summary>
        /// подпункта "б" пункта 6
        /// </summary>
        Подпункт_Б_Пункт_6 = 1 << 1,

        /// <summary>
        /// подпункта "в" пункта 6
        /// </summary>
        Подпункт_В_Пункт_6 = 1 << 2,

        /// <summary>
        /// подпункта "г" пункта 6
        /// </summary>
        Подпункт_Г_Пункт_6 = 1 << 3
    }
}
