/*
 * Collects the date sources a competitive-procedure mapping needs into one object whose properties
 * are all IDataSource<DateTime?>. Most are the procedure-information view's own sources, assigned
 * by reference, so reads and writes through them reach the view. The publication and
 * contract-signing dates come from the constructor arguments. Several sources are wrapped in
 * adapters that convert values in each direction.
 */
namespace Costs.Presentation.UIMappings
{
    using System;
    using Costs.Controls;
    using Costs.Domain;
    using Mirivex.Controls;
    using Mirivex.Helpers;
    using Mirivex.Presentation;
    using Mirivex.Presentation.Mapping;
    using Mirivex.UICommon;
    using Costs.Domain.Закупки.КритерииОценки;
    using Costs.Domain.Закупки;
    using Costs.Domain.ПланыОплат;
    using Costs.KeyValueLib;

    public class КонкурентныеПроцедурыЗакупкаMappingView : IКонкурентныеПроцедурыЗакупкаMappingView
    {
        #region Ctor

        public КонкурентныеПроцедурыЗакупкаMappingView(IИнформацияОПроцедуреЗакупкиView view, IDataSource<DateTime?> датаПубликации, IDataSource<DateTime> датаЗаключенияКонтракта)
        {
            // Logs construction at debug level through the shared form log.
            GlobalFormObjects.Log.Debug("ctor КонкурентныеПроцедурыЗакупкаMappingView");

            // Property names do not always match the view member they take: ДатаРассмотренияЗаявок
            // comes from ДатаРассмотренияLocal and ДатаПроведениеАукциона from
            // ДатаПодачиПредложенийАукционLocal, so keep these pairings when renaming.
            ДатаВремяНачалаПредоставленияРазъясненийДокументации = view.ДатаВремяНачалаПредоставленияРазъясненийДокументацииLocal;
            ДатаВремяОкончанияПредоставленияРазъясненийДокументации = view.ДатаВремяОкончанияПредоставленияРазъясненийДокументацииLocal;
            НачалоПодачиЗаявок = view.ДатаВремяНачалаПодачиЗаявокLocal;
            // The adapter reads values through unchanged with x => x. It writes back through
            // x.Value, so writing an empty DateTime? throws InvalidOperationException instead of
            // clearing the source.
            ДатаПубликации = new DataSourceAdapter<DateTime?, DateTime?>(датаПубликации, x => x, x => new DateTime?(x.Value));
            // The source is non-nullable, so the first lambda widens DateTime to DateTime? for the
            // exposed type. The second lambda narrows it back with x.Value, so only a filled value
            // can be written.
            ДатаЗаключенияКонтракта = new DataSourceAdapter<DateTime, DateTime?>(датаЗаключенияКонтракта, x => new DateTime?(x), x => x.Value);
            ДатаВремяОкончанияПодачиЗаявокLocal = view.ДатаВремяОкончанияПодачиЗаявокLocal;
            ДатаРассмотренияЗаявок = view.ДатаРассмотренияLocal;
            ДатаПодачиОкончательныхПредложений = view.ДатаПодачиОкончательныхПредложенийLocal;
            ДатаРассмотренияВторыхЧастей = view.ДатаРассмотренияВторыхЧастейLocal;
            // Uses the same pass-through adapter as ДатаПубликации. The three auction and
            // final-opening dates below follow this pattern too.
            ДатаПредквалифиционногоОтбора = new DataSourceAdapter<DateTime?, DateTime?>(view.ДатаПредквалифиционногоОтбораLocal, x => x, x => new DateTime?(x.Value));
            ДатаПроведениеАукциона = new DataSourceAdapter<DateTime?, DateTime?>(view.ДатаПодачиПредложенийАукционLocal, x => x, x => new DateTime?(x.Value));
            ДатаПодведенияИтоговАукциона = new DataSourceAdapter<DateTime?, DateTime?>(view.ДатаПодведенияИтоговАукционаLocal, x => x, x => new DateTime?(x.Value));
            // Assigned directly with no adapter, so writing null goes straight to the view's
            // source.
            ДатаВскрытия = view.ДатаВскрытияLocal;
            ДатаФинальногоВскрытия = new DataSourceAdapter<DateTime?, DateTime?>(view.ДатаФинальногоВскрытияLocal, x => x, x => new DateTime?(x.Value));
        }

        #endregion

        public IDataSource<DateTime?> НачалоПодачиЗаявок { get; private set; }

        public IDataSource<DateTime?> ДатаПубликации { get; private set; }

        public IDataSource<DateTime?> ДатаЗаключенияКонтракта { get; private set; }

        public IDataSource<DateTime?> ДатаВремяОкончанияПодачиЗаявокLocal { get; private set; }

        public IDataSource<DateTime?> ДатаВремяНачалаПредоставленияРазъясненийДокументации { get; private set; }

        public IDataSource<DateTime?> ДатаВремяОкончанияПредоставленияРазъясненийДокументации { get; private set; }

        public IDataSource<DateTime?> ДатаРассмотренияЗаявок { get; private set; }

        public IDataSource<DateTime?> ДатаПодачиОкончательныхПредложений { get; private set; }

        public IDataSource<DateTime?> ДатаРассмотренияВторыхЧастей { get; private set; }

        public IDataSource<DateTime?> ДатаПредквалифиционногоОтбора { get; private set; }

        public IDataSource<DateTime?> ДатаПроведениеАукциона { get; private set; }

        public IDataSource<DateTime?> ДатаПодведенияИтоговАукциона { get; private set; }

        public IDataSource<DateTime?> ДатаВскрытия { get; private set; }

        public IDataSource<DateTime?> ДатаФинальногоВскрытия { get; private set; }
    }
}
