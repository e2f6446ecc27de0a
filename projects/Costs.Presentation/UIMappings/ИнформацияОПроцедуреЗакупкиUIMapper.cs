/*
 * Maps procurement-procedure information onto its view. Eight top-level fields are bound directly,
 * then seven nested components are bound through ComponentBind, each with its own sub-fields. Each
 * component also gets a visibility predicate that reads a flag from the view. Because the
 * predicate is a lambda that captures the view, the flag is read whenever the predicate is
 * evaluated, not once at construction. Every date binding pairs a Local property with a Local view
 * field, or a Utc property with a Utc view field.
 */
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
    public class ИнформацияОПроцедуреЗакупкиUIMapper : UIMapper<Costs.Domain.Закупки.ИнформацияОПроцедуреЗакупки>
    {
        public ИнформацияОПроцедуреЗакупкиUIMapper(IИнформацияОПроцедуреЗакупкиView view)
        {
            Bind(x => x.ДатаВремяНачалаПодачиЗаявокLocal, view.ДатаВремяНачалаПодачиЗаявокLocal);
            Bind(x => x.ДатаВремяОкончанияПодачиЗаявокLocal, view.ДатаВремяОкончанияПодачиЗаявокLocal);
            Bind(x => x.ИнформацияОПодаче, view.ИнформацияОПодаче);
            Bind(x => x.ИнфОВозможностиОдностороннегоОтказа, view.ИнфОВозможностиОдностороннегоОтказа);
            Bind(x => x.КонкурсЧ19Ст48, view.КонкурсЧ19Ст48);
            // The entity and view names differ here, so this pairing comes only from this call and
            // not from matching names.
            Bind(x => x.ДопИнфОЗаключенииКонтракта, view.ДопИнформацияОЗаключенииКонтракта);
            Bind(x => x.МестоПодачиЗаявок, view.МестоПодачиЗаявок);
            Bind(x => x.ПорядокПодачиЗаявок, view.ПорядокПодачиЗаявок);

            // The inner lambda gets a component-level mapper z. Its expressions are relative to
            // ВскрытиеЗаявок, not to the root entity.
            this.ComponentBind(x => x.ВскрытиеЗаявок, z =>
            {
                z.Bind(x => x.ДатаВскрытияUtc, view.ДатаВскрытияUtc);
                z.Bind(x => x.ИнформацияОВскрытии, view.ИнформацияОВскрытии);
                z.Bind(x => x.МестоВскрытия, view.МестоВскрытия);
            }).SetVisibility(() => view.ВскрытиеЗаявокVisisble);

            this.ComponentBind(x => x.ПредоставлениеРазъясненийДокументации, z =>
            {
                z.Bind(x => x.ДатаНачалаUtc, view.ДатаВремяНачалаПредоставленияРазъясненийДокументацииUtc);
                z.Bind(x => x.ДатаОкончанияUtc, view.ДатаВремяОкончанияПредоставленияРазъясненийДокументацииUtc);
                z.Bind(x => x.ТекстРазъяснений, view.ТекстПредоставленияРазъясненийДокументации);
            }).SetVisibility(() => view.ПредоставлениеРазъясненийVisisble);

            this.ComponentBind(x => x.РассмотрениеЗаявок, z =>
            {
                z.Bind(x => x.ДатаРассмотренияUtc, view.ДатаРассмотренияUtc);
                z.Bind(x => x.ДатаПодачиОкончательныхПредложенийUtc, view.ДатаПодачиОкончательныхПредложенийUtc);
                z.Bind(x => x.ДатаРассмотренияВторыхЧастейUtc, view.ДатаРассмотренияВторыхЧастейUtc);
                z.Bind(x => x.ИнформацияОРассмотрении, view.ИнформацияОРассмотрении);
                z.Bind(x => x.МестоРассмотрения, view.МестоРассмотрения);
            }).SetVisibility(() => view.РассмотрениеЗаявокVisible);

            // Both this component and ПредквалификационныйОтбор expose ДатаUtc and Место. Each
            // scope binds them to different view fields, so the two never collide.
            this.ComponentBind(x => x.ВскрытиеОкончательныхПредложений, z =>
            {
                z.Bind(x => x.ДатаUtc, view.ДатаФинальногоВскрытияUtc);
                z.Bind(x => x.Место, view.МестоФинальногоВскрытия);
                z.Bind(x => x.ИнформацияОВскрытии, view.ИнформацияОФинальномВскрытии);
            }).SetVisibility(() => view.ФинальноеВскрытиеVisible);

            this.ComponentBind(x => x.ПредквалификационныйОтбор, z =>
            {
                z.Bind(x => x.ДатаUtc, view.ДатаПредквалифиционногоОтбораUtc);
                z.Bind(x => x.Место, view.МестоПредквалифиционногоОтбора);
            }).SetVisibility(() => view.ПредквалификационныйОтборVisible);

            this.ComponentBind(x => x.ИнформацияПоЗапросуКотировок, z =>
            {
                z.Bind(x => x.СрокЗаключенияКонтракта, view.СрокЗаключенияКонтракта);
                z.Bind(x => x.УсловияПризнанияПобедителяУклонившимся, view.УсловияПризнанияПобедителяУклонившимся);
                z.Bind(x => x.ФормаКотировочныхЗаявок, view.ФормаКотировочныхЗаявок);
            }).SetVisibility(() => view.ЗапросКотировокVisisble);

            // This is the only component whose visibility combines two view flags. It is shown
            // when either the auction-conduct flag or the results flag is set.
            this.ComponentBind(x => x.ПроведениеАукциона, z =>
            {
                z.Bind(x => x.ДатаПодачиПредложенийLocal, view.ДатаПодачиПредложенийАукционLocal);
                z.Bind(x => x.ДатаПодведенияИтоговLocal, view.ДатаПодведенияИтоговАукционаLocal);
                z.Bind(x => x.Место, view.МестоПроведениеАукциона);
                z.Bind(x => x.ИнформацияОПроведении, view.ИнформацияОПроведенииАукциона);
            }).SetVisibility(() => view.ПроведениеАукционаVisible || view.ПодведениеИтоговVisible);
        }
    }
}
