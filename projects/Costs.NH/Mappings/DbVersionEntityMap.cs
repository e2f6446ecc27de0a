using Costs.Domain;
using FluentNHibernate.Mapping;

namespace Costs.NH.Mappings
{
    // ReSharper disable once UnusedMember.Global
    // Нужно для NH
    public class DbVersionEntityMap : ClassMap<DBVersionEntity>
    {
        public DbVersionEntityMap()
        {
            // The version number is itself the identifier. DBVersion reads the same table with raw
            // SQL.
            Id(x => x.Version).Nullable();
            
            Table("dbversion");
        }
    }
}
