/*
 * Maps ДокументОПоставке for NHibernate as a versioned entity with scalar columns, most explicitly
 * nullable, and four owned child collections. Each collection is an unordered bag. Its members are
 * saved and deleted together with the document, and are deleted when removed from the bag.
 */
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    public class ДокументОПоставкеMap : VersionedClassMap<ДокументОПоставке>
    {
        public ДокументОПоставкеMap()
        {
            Map(z => z.Дата);
            Map(z => z.НомерДокумента).Nullable();
            Map(z => z.ИнформацияОНенадлежащемИсполнении).Nullable();
            Map(z => z.ОбъемПоставленногоТовара).Nullable();
            Map(z => z.Примечание).Nullable();
            Map(z => z.ДатаПубликации).Nullable();
            Map(z => z.ДатаПодписания).Nullable();
            Map(z => z.SID).Nullable();
            // The property is stored in the column supplierAccountSid instead of a column named
            // after the property.
            Map(z => z.ПлатежныеРеквизитыПоставщикаSid).Nullable().Column("supplierAccountSid");
            Map(z => z.ExternalSid).Length(40).Nullable();
            Map(z => z.КодТипаДокумента).Nullable().Length(2);

            HasMany(z => z.Файлы)
                .BatchSize(5)
                .AsBag()
                .Cascade.AllDeleteOrphan();
            
            // A batch size of 1000 lets ОбъемыПоСпецификациям for up to 1000 documents load in one
            // query, against five for the other collections.
            HasMany(z => z.ОбъемыПоСпецификациям)
                .BatchSize(1000)
                .AsBag()
                .Cascade.AllDeleteOrphan();
            
            HasMany(z => z.СуммыУменьшенияНаНалог)
                .BatchSize(5)
                .AsBag()
                .Cascade.AllDeleteOrphan();
            
            HasMany(z => z.СуммыУменьшенияНаНеустойку)
                .BatchSize(5)
                .AsBag()
                .Cascade.AllDeleteOrphan();
        }
    }
}
