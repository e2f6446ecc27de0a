/*
 * Kinds of KTRU characteristic, each with a Russian Description label: unchangeable, changeable
 * with one value, or changeable with several values.
 */
using Mirivex.Clr.Standard;

namespace Costs.Presentation.Controls.Models
{
    public enum KTRUCharacteristicKind
    {
        [Description("Неизменяемая")]
        Unchangeable,
        [Description("Изменяемая с одним значением")]
        ChangeableWithOneValue,
        [Description("Изменяемая с несколькими значениями")]
        ChangeableWithMultipleValues
    }
}
