/*
 * Binds a document record: type code, number, dates, note, per-specification volumes, two kinds of
 * reduction amounts, attached files and three identifiers.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IДокументОПоставкеMappingView
    {
        IDataSource<string> КодТипаДокумента { get; }
        /// <summary>
        /// Дата is non-nullable, while ДатаПодписания below may be null.
        /// </summary>
        IDataSource<DateTime> Дата { get; }
        IDataSource<string> НомерДокумента { get; }
        /// <summary>
        /// This is a single string, separate from the ОбъемыПоСпецификациям collection, whose
        /// element type shares this property's name.
        /// </summary>
        IDataSource<string> ОбъемПоставленногоТовара { get; }
        IDataSource<ICollection<ОбъемПоставленногоТовара>> ОбъемыПоСпецификациям { get; }
        IDataSource<ICollection<СуммаУменьшенияНаНалог>> СуммыУменьшенияНаНалог { get; }
        IDataSource<ICollection<СуммаУменьшенияНаНеустойку>> СуммыУменьшенияНаНеустойку { get; }
        IDataSource<string> Примечание { get;}
        IDataSource<DateTime?> ДатаПодписания { get; }
        IDataSource<string> ИнформацияОНенадлежащемИсполнении { get; }
        /// <summary>
        /// The two Sid sources are nullable longs, while ExternalSid is a string, so an external id
        /// is not limited to a numeric form.
        /// </summary>
        IDataSource<long?> SID { get; }
        IDataSource<long?> ПлатежныеРеквизитыПоставщикаSid { get; }
        IDataSource<string> ExternalSid { get; }
        IDataSource<ICollection<ПрикрепленныйФайлВПоставке>> Файлы { get; }
    }
}
