/*
 * Maps the procurement-conduct entity: an indexed conduct date, the result, protocol number,
 * contract price and four count columns, all nullable, plus the collection of its bids.
 */
using Costs.Domain.Закупки;
using FluentNHibernate;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;
using Mirivex.Domain;
using NHibernate.Criterion;
using NHibernate.Linq;
using NHibernate;

namespace Costs.NH.Mappings
{
    public class ПроведениеЗакупкиMap : VersionedClassMap<ПроведениеЗакупки>
    {
        public ПроведениеЗакупкиMap()
        {
            Map(x => x.ДатаПроведения)
                .Nullable().Index("ProvedenieZakupki_DataProvedeniya");
            Map(x => x.РезультатПроведения).Nullable();
            Map(x => x.НомерПротокола).Nullable();
            Map(z => z.ЦенаКонтрактаЭТП).Nullable();
            Map(z => z.Cache_ЗаявкиCount).Nullable();
            Map(z => z.Cache_НедопущенныеЗаявкиCount).Nullable();
            Map(z => z.Cache_НеявившиесяЗаявкиCount).Nullable();
            Map(z => z.Cache_ОтозванныеЗаявкиCount).Nullable();

            // BatchSize(5) lets NHibernate load the bid collections of up to five of these
            // entities in one query, and AllDeleteOrphan deletes a bid once it is removed from the
            // bag.
            HasMany(x => x.Заявки).BatchSize(5).AsBag().Cascade.AllDeleteOrphan();
        }
    }
}
