/*
 * Groups the bindable values of one page: a collection of ИнформацияОЗаявках, a result, a date, a
 * protocol number and a start price. It also carries a bus listener for Поставщик changes and a
 * DevExpress hyperlink event.
 */
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.UICommon;
using System;

namespace Costs.Presentation.Forms.Закупки
{
    public interface IПроведениеЗакупкиDataSources
    {
        IDataSource<System.Collections.Generic.ICollection<ИнформацияОЗаявках>> Заявки { get; }

        /// <summary>
        /// Nullable, so the page can hold no result.
        /// </summary>
        IDataSource<РезультатПроведения?> РезультатПроведения { get; }

        IDataSource<DateTime?> ДатаПроведения { get; }

        IDataSource<string> НомерПротокола { get; }

        IDataSource<decimal> НачальнаяЦена { get; }

        IBusEventListener<EntityChangedEventArgs<Поставщик>> ЗаявкиListControlПоставщикHandler { get; }

        event DevExpress.Utils.HyperlinkClickEventHandler ЗаконClicked;
    }
}
