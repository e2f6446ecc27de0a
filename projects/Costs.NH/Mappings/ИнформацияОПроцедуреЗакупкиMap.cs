/*
 * Maps ИнформацияОПроцедуреЗакупки as a component, so all its stages become columns of the owning
 * entity's table. The stages covered are opening of applications, clarification of documentation,
 * review, opening of final proposals, quotation requests, the auction and prequalification. Most
 * nested components are defined inline here. Three of them reuse their own ComponentMap classes,
 * with a prefix passed to TranslitedColumnPrefix. Free text is mostly mapped to unbounded SQL
 * text.
 */
using Costs.Domain.Закупки;

using FluentNHibernate.Mapping;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    public class ИнформацияОПроцедуреЗакупкиMap : ComponentMap<ИнформацияОПроцедуреЗакупки>
    {

      public ИнформацияОПроцедуреЗакупкиMap()
      {
        Component<ВскрытиеЗаявок>(x => x.ВскрытиеЗаявок, z=>{
          z.Map(x => x.ДатаВскрытияUtc).Nullable();
          z.Map(x => x.МестоВскрытия).CustomSqlType("text").Nullable();
          z.Map(x => x.ИнформацияОВскрытии).CustomSqlType("text").Nullable();
        });

        // Both local submission times have explicit column names, so renaming these properties
        // leaves the schema unchanged.
        Map(x => x.ДатаВремяНачалаПодачиЗаявокLocal).Column("DataVremyaLocalNachalaPodachiZayavok").Nullable();
        Map(x => x.ДатаВремяОкончанияПодачиЗаявокLocal).Column("DataVremyaLocalOkonchaniyaPodachiZayavok").Nullable();

        // Each clarification column is named explicitly, and all of them are nullable, so a
        // procedure can be saved with no clarification period.
        Component<ПредоставлениеРазъясненийДокументации>(x => x.ПредоставлениеРазъясненийДокументации, z =>
        {
          z.Map(x => x.ДатаНачалаUtc).Nullable().Column("PredostavleniyaRazyasnenijUtcNachalo");
          z.Map(x => x.ДатаОкончанияUtc).Nullable().Column("PredostavleniyaRazyasnenijUtcOkonchaniye");
          // This is the only free-text field in the map with a length cap. It is varchar(2000),
          // unlike the other text columns, so storing longer clarifications needs a schema change.
          z.Map(x => x.ТекстРазъяснений).Nullable().Column("TekstPredostavleniyaRazyasnenijDokumentacii").CustomSqlType("varchar(2000)");
        });

        Map(x => x.МестоПодачиЗаявок).CustomSqlType("text").Nullable();
        Map(x => x.ПорядокПодачиЗаявок).CustomSqlType("text").Nullable();
        Map(x => x.ИнформацияОПодаче).CustomSqlType("text").Nullable();
        Map(x => x.ИнфОВозможностиОдностороннегоОтказа).CustomSqlType("text").Nullable();
        Map(x => x.КонкурсЧ19Ст48).Nullable();
        Map(x => x.ДопИнфОЗаключенииКонтракта).CustomSqlType("text").Nullable();

        Component<РассмотрениеЗаявок>(x => x.РассмотрениеЗаявок, z=>{
          z.Map(x => x.ИнформацияОРассмотрении).CustomSqlType("text").Nullable();
          z.Map(x => x.ДатаРассмотренияUtc).Nullable();
          // Only this review date gets a hand-written column name. The other review fields use
          // generated names.
          z.Map(x => x.ДатаПодачиОкончательныхПредложенийUtc).Column("DataUtcPodachiOkonchatelnihPredlogeniy").Nullable();
          z.Map(x => x.ДатаРассмотренияВторыхЧастейUtc).Nullable();
          z.Map(x => x.МестоРассмотрения).CustomSqlType("text").Nullable();
        });

        // The final-proposals columns come from ВскрытиеОкончательныхПредложенийMap.
        // ПредквалификационныйОтбор and ПроведениеАукциона also have properties named Место and
        // ДатаUtc, so the prefix keeps their column names apart within the shared table.
        this.Component<ВскрытиеОкончательныхПредложений>(x => x.ВскрытиеОкончательныхПредложений).TranslitedColumnPrefix("ОкончательныеПредложения");


        Component<ИнформацияПоЗапросуКотировок>(x => x.ИнформацияПоЗапросуКотировок, z=>{
          z.Map(x => x.СрокЗаключенияКонтракта).CustomSqlType("text").Nullable();
          z.Map(x => x.УсловияПризнанияПобедителяУклонившимся).CustomSqlType("text").Nullable().Column("UsloviyaPriznaniyaPobeditelyaUklonivshemsya");
          z.Map(x => x.ФормаКотировочныхЗаявок).CustomSqlType("text").Nullable();
        });

        // Auction columns come from ПроведениеАукционаMap under their own prefix.
        this.Component<ПроведениеАукциона>(x => x.ПроведениеАукциона).TranslitedColumnPrefix("ПроведениеАукциона");

        this.Component<ПредквалификационныйОтбор>(x => x.ПредквалификационныйОтбор).TranslitedColumnPrefix("ПредквалификационныйОтбор");
      }
    }
}
