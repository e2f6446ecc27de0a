/*
 * Maps ДокументОбОплате for NHibernate: an optional link back to ИнформацияОбИсполнении, scalar
 * columns, the НДС value stored inline, a link table to ДокументОПоставке rows and two owned child
 * collections.
 */
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    public class ДокументОбОплатеMap : VersionedClassMap<ДокументОбОплате>
    {
        public ДокументОбОплатеMap()
        {
            References(x => x.ParentИнформацияОбИсполнении).Nullable();
            Map(z => z.ПорядковыйНомерВПозиции).Nullable();
            Map(z => z.Дата);
            Map(z => z.НазваниеДокумента).Nullable();
            Map(z => z.НомерДокумента).Nullable();
            Map(z => z.Примечание).Nullable();
            Map(z => z.ФактическиОплачено);
            // Declared not null, with a column default of 0 in the generated schema.
            Map(z => z.ЗагруженИзПоставки).Not.Nullable().Default("0");
            Map(z => z.ОбъемПоставленногоТовара).Nullable();
            Map(z => z.ДатаПубликации).Nullable();

            Component(z => z.НДС, c =>
                {
                    c.Map(z => z.ЗначениеНДС).Nullable();
                    c.Map(z => z.СпособРасчетаНДС);
                }).ColumnPrefix("");
            
            Map(z => z.ИнформацияОНенадлежащемИсполнении).Nullable();
            Map(z => z.ОплатаАванса);

            // Only the link rows in OplataPostavki are managed. With Cascade.None, saving or
            // deleting a payment document neither saves nor deletes the linked ДокументОПоставке
            // entities.
            HasManyToMany(x => x.ДокументыОПоставке)
                .BatchSize(5)
                .Cascade
                .None()
                .Table("OplataPostavki");

            HasMany(z => z.Файлы)
                .BatchSize(5)
                .AsBag()
                .Cascade.AllDeleteOrphan();
            
            HasMany(z => z.Детали)
                .BatchSize(5)
                .AsBag()
                .Cascade.AllDeleteOrphan();
        }
    }
}
