/*
 * Maps РасчетНМЦКПвх to table RaschetNMCKPvh with its name and optional date, and makes it own its
 * СтрокиРасчета rows through key column RaschetNMCKPvhId.
 */
using System;
using Costs.Domain.РасчетНМЦК.ПВХ;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings.НмцкПвх
{
    public class РасчетНмцкПвхMap : VersionedClassMap<РасчетНМЦКПвх>
    {
        public РасчетНмцкПвхMap()
        {
            Table("RaschetNMCKPvh");
            Map(z => z.Название);
            Map(z => z.ДатаРасчета).Nullable();
            HasMany(z => z.СтрокиРасчета).BatchSize(10).AsBag().Cascade.AllDeleteOrphan().ForeignKeyConstraintName("FK_StrokaRaschetaNmckPvh_RaschetNMCKPvh").KeyColumn("RaschetNMCKPvhId");
        }
    }
}
