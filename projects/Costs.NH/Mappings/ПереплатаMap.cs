/*
 * Maps Переплата for NHibernate with Дата and Сумма as plain columns on the versioned base map.
 */
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    public class ПереплатаMap : VersionedClassMap<Переплата>
    {
        public ПереплатаMap()
        {
            Map(z => z.Дата);
            Map(z => z.Сумма);
        }
    }
}
