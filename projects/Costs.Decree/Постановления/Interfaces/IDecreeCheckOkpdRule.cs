using System.Collections.Generic;

namespace Costs.Decree.Постановления.Interfaces
{
    /// <summary>
    /// Определяет правило проверки постановления об отобранных объектах
    /// закупки при помощи кодов ОКПД, ОКПД2.
    /// </summary>
    public interface IDecreeCheckOkpdRule
    {
        /// <summary>
        /// Включенные коды.
        /// </summary>
        IReadOnlyList<string> IncludedCodes { get; }

        /// <summary>
        /// Исключенные коды.
        /// </summary>
        IReadOnlyList<string> ExcludedCodes { get; }
    }
}
