/*
 * Maps ГодАктивностиЗакупки through a plain ClassMap with an Id and ActivityYear.
 */
using Costs.Domain.Закупки;
using FluentNHibernate.Mapping;

namespace Costs.NH.Mappings
{
    public class ГодАктивностиЗакупкиMap : ClassMap<ГодАктивностиЗакупки>
    {
        public ГодАктивностиЗакупкиMap()
        {
            this.Id(x => x.Id);
            // Index("IXYear") creates a database index on ActivityYear in the generated schema.
            this.Map(x => x.ActivityYear).Index("IXYear");
        }
    }
}
