/*
 * Defines a fixed set of named filter choices, each with a Russian caption attached through the
 * Description attribute from Mirivex.Clr.Standard.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.ServerInteraction
{
    /// <summary>
    /// Implicit values from 0, so Все is the default; append new filters to keep existing values
    /// stable.
    /// </summary>
    public enum PredefinedЗакупкаDtoFilterType
    {
        /// <summary>
        /// Each caption sits on the line above its member, so a new member needs its own
        /// Description line placed just before it.
        /// </summary>
        [Description("Все закупки")]
        Все,
        [Description("Запланированы к проведению")]
        ЗапланированыКПроведению,
        [Description("Проведены")]
        Проведены,
        [Description("Заключены контракты")]
        ЗаключеныКонтракты,
        [Description("На исполнении")]
        НаИсполнении,
        [Description("Прямые договоры")]
        ПрямыеДоговоры,
        [Description("План закупок по 223-ФЗ")]
        ПланированиеПо223,
        [Description("Запрос цен")]
        ЗапросЦен,
        [Description("Архив")]
        Архив,
        [Description("Черновик")]
        Черновик,
        [Description("Закупки БО")]
        ЗакупкиБО,
        [Description("Отчеты БО")]
        ОтчетыБО,
        /// <summary>
        /// Last member, so its implicit value is 12; a filter appended after it would get 13.
        /// </summary>
        [Description("Закупки по ПП 615")]
        ЗакупкиПоПп615
    }
}
