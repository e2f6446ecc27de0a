/*
 * Binds fourteen nullable dates for the stages of a procedure, and any of them may be left unset.
 * Only ДатаВремяОкончанияПодачиЗаявокLocal names its time basis, and the rest have no Utc or Local
 * suffix.
 */
using System;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IКонкурентныеПроцедурыЗакупкаMappingView
    {        
        IDataSource<DateTime?> НачалоПодачиЗаявок { get; }
        IDataSource<DateTime?> ДатаПубликации { get; }
        IDataSource<DateTime?> ДатаЗаключенияКонтракта { get; }
        /// <summary>
        /// This is the only source here with a Local suffix, and its name matches the one in
        /// IИнформацияОПроцедуреЗакупкиView.
        /// </summary>
        IDataSource<DateTime?> ДатаВремяОкончанияПодачиЗаявокLocal { get; }
        IDataSource<DateTime?> ДатаВремяНачалаПредоставленияРазъясненийДокументации { get; }
        IDataSource<DateTime?> ДатаВремяОкончанияПредоставленияРазъясненийДокументации { get; }        
        IDataSource<DateTime?> ДатаРассмотренияЗаявок { get; }
        IDataSource<DateTime?> ДатаПодачиОкончательныхПредложений { get; }
        IDataSource<DateTime?> ДатаРассмотренияВторыхЧастей { get; }
        IDataSource<DateTime?> ДатаПредквалифиционногоОтбора { get; }
        IDataSource<DateTime?> ДатаПроведениеАукциона { get; }
        IDataSource<DateTime?> ДатаВскрытия { get; }
        IDataSource<DateTime?> ДатаФинальногоВскрытия { get; }
        IDataSource<DateTime?> ДатаПодведенияИтоговАукциона { get; }

    }
}
