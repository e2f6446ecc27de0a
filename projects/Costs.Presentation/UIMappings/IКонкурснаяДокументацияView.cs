/*
 * Binds how documentation is provided: the methods, nullable start and end dates, the place, the
 * procedure text, and the payment terms.
 */
using System;
using Costs.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IКонкурснаяДокументацияView
    {
        IDataSource<string> СпособыПредоставления { get; }
        IDataSource<DateTime?> ДатаИВремяНачалаПредоставления { get; }
        IDataSource<DateTime?> ДатаИВремяОкончанияПредоставления { get; }
        IDataSource<string> МестоПредоставления { get; }
        IDataSource<string> ПорядокПредоставления { get; }
        /// <summary>
        /// The payment flag is a plain bool that sits alongside ПорядокВнесенияДенежныхСредств, a
        /// nullable decimal РазмерПлаты and ПлатежныеРеквизиты. The interface does not tie the
        /// amount's null state to this flag.
        /// </summary>
        IDataSource<bool> ПлатаЗаПредоставлениеКонкурснойДокументации { get; }
        IDataSource<string> ПорядокВнесенияДенежныхСредств { get; }
        IDataSource<decimal?> РазмерПлаты { get; }
        IDataSource<ПлатежныеРеквизитыValue> ПлатежныеРеквизиты { get; }
    }
}
