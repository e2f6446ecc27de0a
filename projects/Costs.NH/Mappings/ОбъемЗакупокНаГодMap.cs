/*
 * Maps ОбъемЗакупокНаГод through VersionedClassMap with Год and Объем columns.
 */
using Mirivex.NHibernate;
using Costs.Domain;

namespace Costs.NH.Mappings
{
    public class ОбъемЗакупокНаГодMap : VersionedClassMap<ОбъемЗакупокНаГод>
    {
        public ОбъемЗакупокНаГодMap()
        {
            Map(z => z.Год);
            Map(z => z.Объем);
        }
    }
}
