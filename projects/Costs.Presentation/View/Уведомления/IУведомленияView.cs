/*
 * List view of Уведомление items with a bindable NotificationType filter and a Refreshing flag; it
 * raises refresh and date-change events.
 */
using Mirivex.UICommon;
using Costs.Domain.Контракты;
using System.Collections.Generic;
using System.ComponentModel;

namespace Costs.Presentation.View.Уведомления
{
    /// <summary>
    /// Through ISynchronizeInvoke, callers on worker threads can marshal updates back onto the
    /// view's thread.
    /// </summary>
    public interface IУведомленияView : ISynchronizeInvoke
    {
        IDataSource<System.Collections.Generic.IList<NotificationType>> Filter { get; }
        bool Refreshing { get; set; }

        IУведомленияDetailsControl DetailsControl { get; }

        void SetItems(IEnumerable<Уведомление> items);

        void InitFilter(System.Collections.Generic.IEnumerable<NotificationType> types);

        event System.EventHandler RefreshClick;

        event System.EventHandler DateValueChanged;
    }
}
