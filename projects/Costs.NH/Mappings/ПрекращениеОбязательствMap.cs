/*
 * Maps an obligation termination: a reason, a date, a note capped at 2000 characters, and a file
 * collection owned by the termination, whose foreign key gets an explicit constraint name.
 */
using Costs.Domain.Контракты;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    public class ПрекращениеОбязательствMap : VersionedClassMap<ПрекращениеОбязательств>
    {
        public ПрекращениеОбязательствMap()
        {
            Map(x => x.ПричинаПрекращенияОбязательств);
            Map(x => x.ДатаПрекращения);
            Map(x => x.Примечание).Nullable().Length(2000);
            // AllDeleteOrphan removes a file row once it leaves this bag. BatchSize(5) fetches the
            // files for up to five terminations per query.
            HasMany(z => z.Файлы).ForeignKeyConstraintName(
                    "FK_PrikreplenniyFayl_PrekraschenieObyazatelstv")
                .BatchSize(5)
                .AsBag().Cascade.AllDeleteOrphan();
        }
    }
}
