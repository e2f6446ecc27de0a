/*
 * Maps the market-analysis calculation to table RaschetNmck, with its rows held as a child
 * collection whose saving and deletion follow the parent.
 */
using Costs.Domain.РасчетНМЦК.АнализРынка;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings.НмцкАР
{
    /// <summary>
    /// Расчет НМЦК.
    /// </summary>
    public class РасчетНМЦКАнализРынкаMap : VersionedClassMap<РасчетНМЦКАнализРынка>
    {
        public РасчетНМЦКАнализРынкаMap()
        {
            Table("RaschetNmck");
            Map(z => z.Название);
            Map(z => z.СпособРасчетаЦены).Nullable().Default(default(НМЦКАнализРынкаСпособРасчетаЦены));
            Map(z => z.ХарактеристикиОбъектовЗакупки).Nullable();
            Map(z => z.ДатаРасчета).Nullable();
            // BatchSize(10) loads row lists for up to ten calculations per query, and
            // AllDeleteOrphan also deletes a row once it is removed from this list.
            HasMany(z => z.СтрокиРасчета)
                .AsBag()
                .BatchSize(10)
                .Cascade.AllDeleteOrphan()
                .KeyColumn("RaschetNmckId")
                .ForeignKeyConstraintName("FK_StrokaRaschetaNmck_RaschetNmck");
        }
    }
}
