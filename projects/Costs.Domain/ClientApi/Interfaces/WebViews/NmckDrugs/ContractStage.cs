using Mirivex.Clr.Standard;

namespace Costs.ClientApi.Interfaces.WebViews.NmckDrugs
{
    /// <summary>
    /// Состояние контракта
    /// </summary>
    public enum ContractStage
    {
        /// <summary>Исполнение</summary>
        [Description("Исполнение")]
        Исполнение,

        /// <summary>Исполнение завершено</summary>
        [Description("Исполнение завершено")]
        ИсполнениеЗавершено,

        /// <summary>Исполнение прекращено</summary>
        [Description("Исполнение прекращено")]
        ИсполнениеПрекращено,

        /// <summary>Аннулирован</summary>
        [Description("Аннулирован")]
        Аннулирован
    }
}
