using Mirivex.Clr.Standard;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
    /// <summary>
    /// Этап жизненного цикла контракта - задавыемый на уровне контракта
    /// </summary>
    public enum ContractStage
    {
        /// <summary>
        /// Не указано
        /// </summary>
        [Description("Не указано")]
        НеУказано = 1,

        /// <summary>
        /// Исполнение
        /// </summary>
        [Description("Исполнение")]
        Исполнение = 2,

        /// <summary>
        /// Исполнение завершено
        /// </summary>
        [Description("Исполнение завершено")]
        ИсполнениеЗавершено = 3,

        /// <summary>
        /// Исполнение прекращено
        /// </summary>
        [Description("Исполнение прекращено")]
        ИсполнениеПрекращено = 4,

        /// <summary>
        /// Аннулирован
        /// </summary>
        [Description("Аннулирован")]
        Аннулирован = 5,
    }
}
