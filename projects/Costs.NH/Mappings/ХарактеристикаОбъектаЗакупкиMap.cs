/*
 * Maps a purchase characteristic to the HarakteristikaSpecifikaciiZakupki table, with descriptive
 * columns, a required type and two owned value collections, one quantitative and one qualitative.
 */
using FluentNHibernate;
using FluentNHibernate.Mapping;
using Costs.Domain;
using Costs.Domain.Характеристики;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    public class ХарактеристикаОбъектаЗакупкиMap : VersionedClassMap<ХарактеристикаОбъектаЗакупки>
    {
        public ХарактеристикаОбъектаЗакупкиMap()
        {
            Table("HarakteristikaSpecifikaciiZakupki");
            Map(x => x.Code).Nullable();
            Map(x => x.Order).Nullable();
            Map(x => x.Наименование).Nullable();
            Map(x => x.НаименованиеКакНаFtp).Nullable();
            Map(x => x.Вид).Nullable();
            Map(x => x.Инструкция).Nullable();
            Map(x => x.Тип);
            Map(x => x.ОбязательнаКПрименению).Nullable();
            
            // Both collections use the key column HarakteristikaSpecifikaciiZakupkiId in their own
            // tables; the backticks make NHibernate quote the name, and AllDeleteOrphan removes
            // value rows dropped from either bag.
            HasMany(x => x.КоличественныеЗначения).BatchSize(10).ForeignKeyConstraintName("FK_KolichestvennoeZnachenie_harakteristikaspecifikaciizakupki").AsBag().Cascade.AllDeleteOrphan().KeyColumn("`HarakteristikaSpecifikaciiZakupkiId`");
            HasMany(x => x.КачественныеЗначения).BatchSize(10).ForeignKeyConstraintName("FK_KachestvennoeZnachenie_HarakteristikaSpecifikaciiZakupki").AsBag().Cascade.AllDeleteOrphan().KeyColumn("`HarakteristikaSpecifikaciiZakupkiId`");
        }
    }
}
