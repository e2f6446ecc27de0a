/*
 * Maps ИнформацияОбИсполнении for NHibernate: an optional Контракт link, identifier and date
 * columns, three cascaded references and five owned collections. Saving or deleting this entity
 * carries through to all of them. ДокументыОбОплате and ДокументыОПоставке own further collections
 * in their own mappings, so one save can write a whole tree of rows.
 */
using Costs.Domain.Контракты;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    public class ИнформацияОбИсполненииMap : VersionedClassMap<ИнформацияОбИсполнении>
    {
        public ИнформацияОбИсполненииMap()
        {
            References(x => x.Контракт).Nullable();

            Map(z => z.ExternalId).Length(40).Nullable();
            Map(z => z.SID).Nullable();
            Map(z => z.ЭтапSID).Nullable();
            // These two dates use the columns Etap and EtapStart instead of names derived from the
            // properties.
            Map(z => z.ЭтапEndDate).Nullable().Column("Etap");
            Map(z => z.ЭтапStartDate).Nullable().Column("EtapStart");
            Map(z => z.ДатаПубликацииСведений).Nullable();
            Map(z => z.ДатаСозданияСведений).Nullable();
            // Length 24 bounds the column width in the generated schema.
            Map(z => z.РеестровыйНомерСведений).Length(24).Nullable();
            Map(z => z.ИсполнениеЗавершено);
            Map(z => z.НомерОборонногоКонтракта).Nullable();
            Map(z => z.ЗагруженоИзЛичногоКабинета);
            Map(z => z.НомерИсполненияВРамкахЭтапа).Nullable();
            Map(z => z.ВремяПостановкиВОчередьUtc).Nullable();
            Map(z => z.НомерРедакции).Nullable();
            Map(x => x.EisXmlId).Nullable();

            // Cascade.All makes saves and deletes of this entity reach the referenced Расторжение,
            // and the next two references behave the same way.
            References(z => z.Расторжение).Cascade.All().Nullable();
            References(z => z.ПрекращениеОбязательств).Cascade.All().Nullable();
            References(z => z.СписанияНеустойкиШтрафаПени).Cascade.All().Nullable();
            
            // The two document collections fetch for up to 200 owners per query. The smaller
            // collections below use batches of 10.
            HasMany(z => z.ДокументыОПоставке)
                .BatchSize(200)
                .AsBag()
                .Cascade.AllDeleteOrphan();

            HasMany(z => z.ДокументыОбОплате)
                .BatchSize(200)
                .AsBag()
                .Cascade.AllDeleteOrphan();

            HasMany(z => z.ВозвратыПереплат)
                .BatchSize(10)
                .AsBag()
                .Cascade.AllDeleteOrphan();
            
            HasMany(z => z.Переплаты)
                .BatchSize(10)
                .AsBag()
                .Cascade.AllDeleteOrphan();
            
            HasMany(z => z.Неустойки)
                .BatchSize(10)
                .AsBag()
                .Cascade.AllDeleteOrphan();
        }
    }
}
