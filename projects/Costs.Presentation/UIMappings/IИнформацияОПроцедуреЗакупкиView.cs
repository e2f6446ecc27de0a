/*
 * Binds dates, places and texts for the stages of a procedure, followed by nine plain bool
 * visibility properties. Eight dates come as Utc and Local source pairs, such as ДатаВскрытияUtc
 * and ДатаВскрытияLocal, and four exist only as Local. Nothing here converts between the two
 * members of a pair.
 */
using System;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IИнформацияОПроцедуреЗакупкиView
    {        
        /// <summary>
        /// Each member of a Utc/Local pair is its own source, and the two are tied only by name.
        /// </summary>
        IDataSource<DateTime?> ДатаВскрытияUtc { get; }
        IDataSource<DateTime?> ДатаВскрытияLocal { get; }
        IDataSource<string> МестоВскрытия { get; }
        IDataSource<string> ИнформацияОВскрытии { get; }
        IDataSource<DateTime?> ДатаРассмотренияUtc { get; }
        IDataSource<DateTime?> ДатаРассмотренияLocal { get; }
        IDataSource<DateTime?> ДатаПодачиОкончательныхПредложенийUtc { get; }
        IDataSource<DateTime?> ДатаПодачиОкончательныхПредложенийLocal { get; }
        IDataSource<DateTime?> ДатаРассмотренияВторыхЧастейUtc { get; }
        IDataSource<DateTime?> ДатаРассмотренияВторыхЧастейLocal { get; }
        IDataSource<string> МестоРассмотрения { get; }
        IDataSource<string> ИнформацияОРассмотрении { get; }
        /// <summary>
        /// The start and end of submission are exposed only as Local, with no Utc counterpart.
        /// </summary>
        IDataSource<DateTime?> ДатаВремяНачалаПодачиЗаявокLocal { get; }
        IDataSource<DateTime?> ДатаВремяОкончанияПодачиЗаявокLocal { get; }
        IDataSource<DateTime?> ДатаВремяНачалаПредоставленияРазъясненийДокументацииUtc { get; }
        IDataSource<DateTime?> ДатаВремяНачалаПредоставленияРазъясненийДокументацииLocal { get; }
        IDataSource<DateTime?> ДатаВремяОкончанияПредоставленияРазъясненийДокументацииUtc { get; }
        IDataSource<DateTime?> ДатаВремяОкончанияПредоставленияРазъясненийДокументацииLocal { get; }
        IDataSource<string> ТекстПредоставленияРазъясненийДокументации { get; }
        /// <summary>
        /// These two are plain bools and always have a value, whereas КонкурсЧ19Ст48 below is a
        /// bool? and can also be null.
        /// </summary>
        IDataSource<bool> ВозможностьИзменитьКоличество { get; }
        IDataSource<bool> ВозможностьОдностороннегоОтказа { get; }
        IDataSource<bool?> КонкурсЧ19Ст48 { get; }
        IDataSource<string> МестоПодачиЗаявок { get; }
        IDataSource<string> ПорядокПодачиЗаявок { get; }
        IDataSource<string> ИнформацияОПодаче { get; }
        IDataSource<string> ИнфОВозможностиОдностороннегоОтказа { get; }
        IDataSource<string> ДопИнформацияОЗаключенииКонтракта { get; }
        IDataSource<string> МестоФинальногоВскрытия { get; }
        IDataSource<DateTime?> ДатаФинальногоВскрытияUtc { get; }
        IDataSource<DateTime?> ДатаФинальногоВскрытияLocal { get; }
        IDataSource<string> ИнформацияОФинальномВскрытии { get; }
        IDataSource<string> МестоПроведениеАукциона { get; }
        /// <summary>
        /// These two dates also come only as Local.
        /// </summary>
        IDataSource<DateTime?> ДатаПодачиПредложенийАукционLocal { get; }
        IDataSource<DateTime?> ДатаПодведенияИтоговАукционаLocal { get; }
        IDataSource<string> ИнформацияОПроведенииАукциона { get; }
        IDataSource<string> МестоПредквалифиционногоОтбора { get; }
        IDataSource<DateTime?> ДатаПредквалифиционногоОтбораUtc { get; }
        IDataSource<DateTime?> ДатаПредквалифиционногоОтбораLocal { get; }
        IDataSource<string> ФормаКотировочныхЗаявок { get; }
        IDataSource<string> СрокЗаключенияКонтракта { get; }
        IDataSource<string> УсловияПризнанияПобедителяУклонившимся { get; }

        /// <summary>
        /// These are plain bools, not data sources. This one, РассмотрениеЗаявокVisible and
        /// ПодведениеИтоговVisible are get-only, so callers can read them but not set them.
        /// </summary>
        bool ФинальноеВскрытиеVisible { get; }
        /// <summary>
        /// The setter lets a caller switch this section on or off, and the five properties after it
        /// are settable as well.
        /// </summary>
        bool ПредквалификационныйОтборVisible { get; set; }
        bool ЗапросКотировокVisisble { get; set; }
        bool ПроведениеАукционаVisible { get; set; }
        bool ВскрытиеЗаявокVisisble { get; set; }
        bool ПредоставлениеРазъясненийVisisble { get; set; }
        bool ДатаПодачиОкончательныхПредложенийVisible { get; set; }
        bool РассмотрениеЗаявокVisible { get; }
        bool ПодведениеИтоговVisible { get; }
    }
}
