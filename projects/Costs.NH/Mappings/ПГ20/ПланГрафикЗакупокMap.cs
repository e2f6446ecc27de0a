/*
 * Defines NHibernate mappings for ПланГрафикЗакупок, its Позиции, its ОсобыеЗакупки and the ОКПД2
 * entries of positions. The schedule owns positions and special purchases through cascading
 * collections, and each position owns its ПланыОплаты and ОКПД2 the same way, so saves and deletes
 * of a ПланГрафикЗакупок reach every level below it. Change information and totals are components,
 * so their values are stored as columns of the owner's table rather than in tables of their own.
 * The child maps are nested in the schedule map, but each one maps its own table.
 */
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Costs.Domain.Справочники;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings.ПГ20
{
    public class ПланГрафикЗакупокMap : VersionedClassMap<ПланГрафикЗакупок>
    {
        public ПланГрафикЗакупокMap()
        {
            Table("plangrafikzakupok");
            Map(x => x.ExtId).Nullable();
            Map(x => x.РеестровыйНомер).Nullable().Column("ReestroviyNomer");
            Map(x => x.ВерсияЕИС);
            // Default(false) only shapes the column definition in a generated schema.
            Map(x => x.ОтправлятьВнешниеНомераПозиций).Default(false);
            Map(x => x.Год);
            Map(x => x.ДатаУтвержденияБазовойВерсии).Nullable();
            Map(x => x.ДатаУтвержденияВерсии).Nullable();
            
            References(x => x.Заказчик).ForeignKey("FK_PlanGrafikZakupok_Zakazchik");
            References(x => x.Утвердил).Nullable().ForeignKey("FK_PlanGrafikZakupok_Utverdil_2_OtvetstvennoeLico").Column("UtverdilId");
            
            Map(x => x.НормативноПравовойАкт);
            
            // AllDeleteOrphan deletes a position's row when it is removed from Позиции, not only
            // when the schedule is deleted. BatchSize(10) lets NHibernate load these collections
            // for up to ten schedules in one query. No key column is named, so naming conventions
            // supply it.
            HasMany(x => x.Позиции).BatchSize(10).AsBag().Cascade.AllDeleteOrphan();
            HasMany(x => x.ОсобыеЗакупки).BatchSize(10).AsBag().Cascade.AllDeleteOrphan();
            
            // Two nested components: the sum becomes column TotalsCurrentYear on the schedule's
            // table. Precision 20 and scale 2 allow up to 18 digits before the point and 2 after
            // it, so 1234.5 is stored as 1234.50.
            Component(x => x.ИтоговыеПоказатели, x =>
                x.Component(y => y.ИтогоДляОсуществленияЗакупок, y => y.Map(z => z.СуммаНаТекущийПлановыйГод, "TotalsCurrentYear").Precision(20).Scale(2).Nullable()));
         }

        public class ПозицияПланаГрафикаЗакупокMap: VersionedClassMap<ПозицияПланаГрафикаЗакупок>
        {
            public ПозицияПланаГрафикаЗакупокMap()
            {
                Table("poziciyaplanagrafikazakupok");
                Map(x => x.РеестровыйНомер).Nullable().Column("ReestroviyNomer");
                Map(x => x.ВнешнийНомер).Nullable().Column("VneshniyNomer");
                Map(x => x.ГодРазмещенияИзвещения);
                Map(x => x.НомерЗакупки).Nullable().Column("NomerZakupki");
                Map(x => x.Номер).Column("Nomer");
                Map(x => x.Икз).Nullable();
                Map(x => x.НаименованиеОбъектаЗакупки).Nullable();
                Map(x => x.СтроительныеРаботы).Nullable();
                // The default is the string "0", so it is given as text rather than as a boolean.
                Map(x => x.ЭнергосервисныйКонтракт).Default("0");
                
                // Each field of ИнформацияОбИзменении gets a column prefixed with
                // Informaciya_ob_izmenenii_. The same fields and prefix are mapped again for
                // ОсобаяЗакупкаПланаГрафикаЗакупок, so both tables keep the same layout only while
                // the two blocks are edited together.
                Component(x => x.ИнформацияОбИзменении, z =>
                {
                    z.Map(x => x.ВерсияПланГрафика).Nullable();
                    z.Map(x => x.КомментарийКИзменению).Nullable();
                    z.Map(x => x.ПричинаВнесенияИзменений).Nullable();
                    z.Map(x => x.ВключитьВИзменения).Nullable();
                    z.Map(x => x.ТипИзменения).Nullable();
                    z.Map(x => x.ДатаИзмененияППГ).Nullable();
                }).ColumnPrefix("Informaciya_ob_izmenenii_");
                
                Map(x => x.ЦентрализованнаяЗакупка);
                Map(x => x.СовместныеТорги);
                Map(x => x.ОбщественноеОбсуждениеОбязательно).Nullable();
                Map(x => x.ОбщественноеОбсуждениеВЕИС).Nullable();
                
                References(x => x.УполномоченнаяОрганизацияЦентрализованнойЗакупки).Column("UpolnomochennayaOrganizatsiyaTsentralizovannoiZakupkiId").Nullable().ForeignKey("FK_ppg20_centralizedPurchase2orgTorgov");
                References(x => x.ОрганизаторТоргов).Nullable().Column("OrganizatorTorgovId").ForeignKey("FK_ppg20_OrganizatorTorgov");
                
                // As sets, these collections drop elements that compare equal, unlike the bags on
                // the schedule.
                HasMany(x => x.ПланыОплаты).BatchSize(10).AsSet().Cascade.AllDeleteOrphan();
                HasMany(x => x.ОКПД2).BatchSize(10).AsSet().Cascade.AllDeleteOrphan();
            }
        }

        public class ОКПД2ППГ20Map : VersionedClassMap<ОКПД2ППГ20>
        {
            public ОКПД2ППГ20Map()
            {
                // These rows reach the database only through a position's ОКПД2 collection, which
                // cascades to them. Code and name are both optional.
                Table("okpd2ppg20");
                Map(x => x.Код).Nullable();
                Map(x => x.Название).Nullable();
            }
        }

        public class ОсобаяЗакупкаПланаГрафикаЗакупокMap : VersionedClassMap<ОсобаяЗакупкаПланаГрафикаЗакупок>
        {
            public ОсобаяЗакупкаПланаГрафикаЗакупокMap()
            {
                Table("osobayazakupkaplanagrafikazakupok");
                Map(x => x.Тип);
                Map(x => x.РеестровыйНомер).Column("ReestroviyNomer").Nullable();
                Map(x => x.НаименованиеОбъектаЗакупки).Nullable();
                Map(x => x.ВнешнийНомер).Nullable();
                  
                Map(x => x.Номер);
                Map(x => x.ГодРазмещенияИзвещения);
                // Unlike the positions' ПланыОплаты, this collection names its key column and
                // constraint explicitly.
                HasMany(x => x.ПланыОплаты).BatchSize(10).KeyColumns.Add("OsobayaZakupkaPlanaGrafikaZakupokId").AsSet().Cascade.AllDeleteOrphan().ForeignKeyConstraintName("FK_PlanOplatiOsobojPPG_OsobayaZakupkaPlanaGrafikaZakupok");
                Map(x => x.НомерЗакупки).Nullable();
                    
                Map(x => x.Икз).Nullable();
                
                Component(x => x.ИнформацияОбИзменении, z =>
                {
                    z.Map(x => x.ВерсияПланГрафика).Nullable();
                    z.Map(x => x.КомментарийКИзменению).Nullable();
                    z.Map(x => x.ПричинаВнесенияИзменений).Nullable();
                    z.Map(x => x.ВключитьВИзменения).Nullable();
                    z.Map(x => x.ТипИзменения).Nullable();
                    z.Map(x => x.ДатаИзмененияППГ).Nullable();
                }).ColumnPrefix("Informaciya_ob_izmenenii_");
                Map(x => x.ЦентрализованнаяЗакупка);
                // The column name matches the one on positions, but the constraint gets its own
                // name because it belongs to a different table.
                References(x => x.УполномоченнаяОрганизацияЦентрализованнойЗакупки).Column("UpolnomochennayaOrganizatsiyaTsentralizovannoiZakupkiId").Nullable().ForeignKey("FK_ppg20_centralizedPurchase2orgTorgovOsobaya");
            }
        }
    }
}
