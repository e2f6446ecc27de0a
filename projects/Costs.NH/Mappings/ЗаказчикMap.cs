/*
 * Maps Заказчик with Fluent NHibernate using scalar columns, two embedded components, a
 * many-to-one reference and two child collections. The component fields are stored in the Заказчик
 * table itself. Both child collections are saved and deleted together with their parent.
 */
using Costs.Domain;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    public class ЗаказчикMap : VersionedClassMap<Заказчик>
    {
        public ЗаказчикMap()
        {
            // Unique() adds a unique constraint, so no two Заказчик rows can have the same
            // Наименование.
            Map(x => x.Наименование).Unique();
            Map(x => x.ОргПравоваяФормаКод).Nullable();
            Map(x => x.Руководитель).Nullable();
            Map(x => x.Адрес).Nullable();
            Map(x => x.ИНН).Nullable();
            Map(x => x.КПП).Nullable();
            Map(x => x.ИКО).Nullable();
            Map(x => x.ИКУ).Nullable();
            Map(x => x.ОГРН).Nullable();
            Map(x => x.ОКТМО).Nullable();
            Map(x => x.ОКТМОППО).Nullable().Length(11);
            Map(x => x.ОКАТО).Nullable();
            Map(x => x.РеестровыйНомерВСПЗ).Nullable();
            Map(x => x.ПубличноПравовоеОбразование).Nullable();
            Map(x => x.ОКПО).Nullable();
            Map(x => x.ОКФС).Nullable();
            Map(x => x.ЧасоваяЗонаMsk).Nullable();
            Map(x => x.ТипОрганизации).Nullable().Column("organizationType");

            Component(x => x.КонтактнаяИнформация,m =>
            {
                m.Map(x => x.Имя).Nullable();
                m.Map(x => x.Фамилия).Nullable();
                m.Map(x => x.Отчество).Nullable();
                m.Map(x => x.Телефон).Nullable();
                m.Map(x => x.ЭлектроннаяПочта).Nullable();
                m.Map(x => x.Факс).Nullable();
                m.Map(x => x.Дополнительно).Nullable();
            });

            // ColumnPrefix("uo_") puts a prefix on this component's columns so they don't clash
            // with the Заказчик's own columns. The Роль column defaults to АбстрактнаяOрганизация
            // in the generated schema.
            Component(x => x.УполномоченныйОрган, m =>
            {
              m.References(x => x.Заказчик).Nullable().ForeignKey("FK_UO_Zakazchik");
              m.Map(x => x.Роль).Not.Nullable().Default(РольОрганизации.АбстрактнаяОрганизация);
            }).ColumnPrefix("uo_");

            References(x => x.СпециализированнаяОрганизация).Nullable()
                .Column("SpecializedOrg").ForeignKey("FK_SpecializedOrg");
            Map(z => z.УчитыватьОграничениеНаЗакупкиМалогоОбъема).Nullable();

            Map(z => z.ЕстьСчета80и90).Not.Nullable().Default(false);
            Map(z => z.ДатаПостановкиНаУчет).Nullable();
            Map(z => z.УровеньОрганизации).Nullable().Column("SubordinationType");

            // AllDeleteOrphan deletes any child row that is removed from the bag. BatchSize(5)
            // loads these collections for up to five Заказчик objects in a single query.
            HasMany(x => x.ОбъемыЗакупокНаГод).AsBag().Cascade.AllDeleteOrphan().BatchSize(5);
            HasMany(x => x.Бюджеты).AsBag().Cascade.AllDeleteOrphan().BatchSize(5);
        }
    }
}
