/*
 * Pairs an entity of type EntityT with its ИИComboItem; both are read-write properties.
 */
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    interface IДокументИсполненияViewModel<EntityT>
    {
        ИИComboItem ИнформацияОбИсполненииComboItem { get; set; }

        EntityT Entity { get; set; }
    }
}
