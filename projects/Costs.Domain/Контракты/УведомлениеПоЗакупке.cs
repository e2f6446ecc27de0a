/*
 * Adds a reference to a related entity to the base notification.
 */
using Mirivex.Domain;

namespace Costs.Domain.Контракты
{
    public class УведомлениеПоЗакупке : Уведомление
    {
        public EntityInfo RelatedEntity { get; set; }
    }
}
