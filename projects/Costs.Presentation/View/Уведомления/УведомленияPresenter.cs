/*
 * Shows notifications grouped by type in a view, filtered by the view's type filter, and routes
 * clicks in the details control to a procurement editor, report runs, a browser page or statistics
 * events. Refresh fetches every notification from the service on a background task, swaps in a
 * newly grouped dictionary, then on the UI thread re-applies the filter and clears the view's
 * Refreshing flag. A five-minute timer and the refresh button both call Refresh, and the
 * Refreshing flag makes a call that overlaps a running refresh return early. Changing the filter
 * only re-reads the cached dictionary and does not call the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain.Контракты;
using Costs.NetUtils;
using Costs.Presentation.Presenters.Editors;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Costs.Statistic;
using Mirivex.Clr.Collections;

namespace Costs.Presentation.View.Уведомления
{
    public class УведомленияPresenter
    {
        #region Fields

        private readonly System.Timers.Timer _timer;
        private readonly IУведомленияView _view;
        private readonly INotificationService _notificationService;
        private readonly Func<IЗакупкаEditor> _закупкаEditorProvider;
        private readonly Func<IRunable> _ежемесячныйОтчетПо223RunProvider;
        private readonly Func<IRunable> _отчетПоСмпRunProvider;
        /// <summary>
        /// Starts as an empty grouping so UpdateItems can index any type before the first fetch
        /// finishes; Refresh replaces it whole rather than editing it.
        /// </summary>
        private IDictionary<NotificationType, List<Уведомление>> _items = ToDictionary(null);

        private static IDictionary<NotificationType, List<Уведомление>> ToDictionary(IEnumerable<Уведомление> items)
        {
            // Null entries are dropped before grouping, and the factory lambda gives a type with
            // no notifications an empty list, so lookups by any selected type return a list.
            return Maybe.WithEnumerable(items)
                .Where(x => x != null)
                .GroupBy(x => x.NotificationType)
                .ToAutoDictionary(
                    x => x.Key,
                    x => x.ToList(),
                    _ => new List<Уведомление>());
        }

        #endregion

        #region Constructors

        public УведомленияPresenter(
            IУведомленияView view,
            INotificationService notificationService,
            Func<IЗакупкаEditor> закупкаEditorProvider,
            Func<IRunable> ежемесячныйОтчетПо223RunProvider,
            Func<IRunable> отчетПоСмпRunProvider)
        {
            _view = view;
            _notificationService = notificationService;
            _закупкаEditorProvider = закупкаEditorProvider;
            _ежемесячныйОтчетПо223RunProvider = ежемесячныйОтчетПо223RunProvider;
            _отчетПоСмпRunProvider = отчетПоСмпRunProvider;
            // Multicast handlers run in subscription order, so on a related-entity click the
            // navigation at 60 runs before the statistics event at 61.
            _view.Filter.ValueChanged += (sender, args) => UpdateItems();
            _view.RefreshClick += (sender, args) => Refresh();
            _view.DateValueChanged += DateClickStatEvent;
            _view.DetailsControl.RelatedEntityClick += ViewOnRelatedEntityClick;
            _view.DetailsControl.RelatedEntityClick += EntityClickStatEvent;
            _view.DetailsControl.ПродлитьЛицензиюClick += DetailsControlOnПродлитьЛицензиюClick;
            _view.DetailsControl.RelatedReportClick += DetailsControl_RelatedReportClick;

            // Every NotificationType value is offered and also selected, so the first listing
            // covers all types.
            var filter = Enum.GetValues(typeof(NotificationType)).Cast<NotificationType>().ToList();
            _view.InitFilter(filter);
            _view.Filter.Value = filter;

            // SynchronizingObject makes Elapsed run on the view's thread, so Refresh touches
            // Refreshing there; AutoReset repeats it every 300000 ms.
            _timer = new System.Timers.Timer()
            {
                Interval = TimeSpan.FromMinutes(5).TotalMilliseconds,
                Enabled = true,
                AutoReset = true,
                SynchronizingObject = _view,
            };
            _timer.Elapsed += (s, o) => Refresh();
        }

        private void EntityClickStatEvent(object sender, EventArgs e)
        {
            Statistics.Event(new EntityClick());
        }
        private void DateClickStatEvent(object sender, EventArgs e)
        {
            Statistics.Event(new DateClick());
        }

        private void DetailsControl_RelatedReportClick(object sender,
            ObjectEventArgs<УведомлениеПоСрокамОтчетности> e)
        {
            var value = e.Value;

            if (value == null)
                return;

            // Report types other than these two do nothing; each run gets a fresh runner from its
            // provider inside the wait form.
            switch (value.ТипОтчета)
            {
                case ОтчетВУведомлениях.ЕжемесячныйПо223:
                    ProgressForm.Wait(() => _ежемесячныйОтчетПо223RunProvider().Run());
                    break;

                case ОтчетВУведомлениях.ЕжегодныйПоСМППо44:
                    ProgressForm.Wait(() => _отчетПоСмпRunProvider().Run());
                    break;
            }
        }

        private void DetailsControlOnПродлитьЛицензиюClick(object o, EventArgs eventArgs)
        {
            // Opens the licence-renewal page in the browser.
            UrlHelper.OpenUrl("http://vendor-site.example/?utm_source=3K#calc");
        }

        #endregion

        #region Methods

        private void ViewOnRelatedEntityClick(object o, ObjectEventArgs<Уведомление> args)
        {
            var закупкаEntityInfo = (args.Value as УведомлениеПоЗакупке)?.RelatedEntity;
            // Non-procurement notifications give null here, and an Id of 0 is treated as no
            // procurement.
            if (закупкаEntityInfo == null || закупкаEntityInfo.Id == 0)
            {
                System.Windows.Forms.MessageBox.Show(@"Указанная закупка не существует");
                return;
            }

            // StartEdit returning false is reported as a deleted procurement.
            if (!_закупкаEditorProvider().StartEdit(закупкаEntityInfo.Id))
            {
                System.Windows.Forms.MessageBox.Show(@"Указанная закупка была удалена");
            }
        }

        private void UpdateItems()
        {
            // An invalid filter shows no items; otherwise the lists of the selected types are
            // joined in filter order.
            _view.SetItems(
                Maybe.WithEnumerable(_view.Filter.IsValid ? _view.Filter.Value : null)
                    .SelectMany(x => _items[x]));
        }

        public void Refresh()
        {
            // Drops the call while a previous fetch is still pending.
            if (_view.Refreshing)
                return;

            _view.Refreshing = true;
            
            // If GetAll throws, the assignment never happens and _items keeps the previous
            // grouping.
            var refreshTask = System.Threading.Tasks.Task.Factory.StartNew(() => _items = ToDictionary(_notificationService.GetAll()));
            refreshTask
            .ContinueInUiThread(_view, task =>
            {
                UpdateItems();
                // This continuation runs whether or not the fetch threw; a failed fetch keeps the
                // previous items and is reported before the next refresh may start.
                if (task.IsFaulted)
                    System.Windows.Forms.MessageBox.Show(
                        @"Не удалось обновить уведомления: " + task.Exception.GetBaseException().Message);
                _view.Refreshing = false;
                _timer.Enabled = true;
            })
            .ContinueWith(t => {
                // Reading Exception marks a fault in the UI continuation as observed so it is not
                // left unobserved.
                var exception = t.Exception;
            }, System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);
        }

        #endregion
    }
}
