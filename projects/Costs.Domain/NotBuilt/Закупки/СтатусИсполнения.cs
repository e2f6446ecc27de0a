/*
 * Execution status with Russian display texts. The values are implicit, running from 0 to 2.
 */
using System.ComponentModel;

namespace Costs.Domain.Закупки
{
    public enum СтатусИсполнения
    {
        [Description("Исполнение")]
        Исполнение,

        [Description("Исполнение завершено")]
        Завершено,

        [Description("Исполнение прекращено")]
        Прекращено
    }
}
