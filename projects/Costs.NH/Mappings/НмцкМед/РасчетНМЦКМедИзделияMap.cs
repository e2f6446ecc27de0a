/*
 * Maps the medical-device calculation to table RaschetNmckMedIzdelia in the same shape as the
 * market-analysis calculation, reusing that namespace's price-method enum. Its rows cascade with
 * it.
 */
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings.НмцкМед
{
    /// <summary>
    /// Расчет НМЦК.
    /// </summary>
    public class РасчетНМЦКМедИзделияMap : VersionedClassMap<РасчетНМЦКМедИзделия>
    {
        public РасчетНМЦКМедИзделияMap()
        {
            Table("RaschetNmckMedIzdelia");
            Map(z => z.Название);
            Map(z => z.СпособРасчетаЦены).Nullable().Default(default(НМЦКАнализРынкаСпособРасчетаЦены));
            Map(z => z.ХарактеристикиОбъектовЗакупки).Nullable();
            Map(z => z.ДатаРасчета).Nullable();
            // The key column has the same name as in the market-analysis mapping, but it is a
            // column of the medical-device row table, so each row table keeps its own parent link.
            HasMany(z => z.СтрокиРасчета)
                .AsBag()
                .BatchSize(10)
                .Cascade.AllDeleteOrphan()
                .KeyColumn("RaschetNmckId")
                .ForeignKeyConstraintName("FK_StrokaRaschetaNmckMedIzdelia_RaschetNmckMedIzdelia");
        }
    }
}
