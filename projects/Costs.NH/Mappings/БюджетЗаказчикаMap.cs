/*
 * Maps БюджетЗаказчика through VersionedClassMap with Код and Название columns.
 */
using Mirivex.NHibernate;
using Costs.Domain;

namespace Costs.NH.Mappings
{
    public class БюджетЗаказчикаMap : VersionedClassMap<БюджетЗаказчика>
    {
        public БюджетЗаказчикаMap()
        {
            Map(z => z.Код);
            Map(z => z.Название);
        }
    }
}
