/*
 * Stages of a contract's life: in execution, execution finished, execution terminated and
 * annulled. Each stage has a Russian display text in its Description attribute.
 */
using Mirivex.Clr.Standard;

namespace Costs.Presentation.Controls.Models
{
    /// <summary>
    /// Этап контракта
    /// </summary>
    public enum ContractStage
    {
        [Description("Исполнение")]
        Исполнение,
        [Description("Исполнение завершено")]
        ИсполнениеЗавершено,
        [Description("Исполнение прекращено")]
        ИсполнениеПрекращено,
        [Description("Аннулирован")]
        Аннулирован
    }
}
