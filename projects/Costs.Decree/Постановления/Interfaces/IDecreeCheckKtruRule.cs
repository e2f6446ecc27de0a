using System.Collections.Generic;

namespace Costs.Decree.Постановления.Interfaces
{
    /// <summary>
    /// Определяет правило проверки постановления об отобранных объектах
    /// закупки при помощи кодов КТРУ.
    /// </summary>
    public interface IDecreeCheckKtruRule : IDecreeCheckOkpdRule
    {
        /// <summary>
        /// Сведения из описания характеристик объектов закупки.
        /// </summary>
        IReadOnlyList<string> NkmiSpecifications { get; }
    }
}
