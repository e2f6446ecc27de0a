/*
 * Maps the penalty aggregate: optional links to its accrual and refund records, plus payment and
 * file collections it owns, so saving or deleting a penalty carries those changes through to them.
 */
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;
using System;

namespace Costs.NH.Mappings
{
    public class НеустойкаMap : VersionedClassMap<Неустойка>
    {
        public НеустойкаMap()
        {
            // Cascade.All on these many-to-one links means saving or deleting the penalty also
            // saves or deletes the referenced record.
            References(x => x.Начисление).Cascade.All().Nullable();
            References(x => x.Возврат).Cascade.All().Nullable();

            // AllDeleteOrphan deletes a child row once it is removed from the bag. BatchSize(5)
            // loads these collections for up to five penalties in one query.
            HasMany(x => x.ОплатаНеустойки)
                .BatchSize(5)
                .AsBag().Cascade.AllDeleteOrphan();

            HasMany(z => z.Файлы)
                .BatchSize(5)
                .AsBag().Cascade.AllDeleteOrphan();
        }


    }
}
