/*
 * Base presenter that owns a view, re-raises the view's Closed as its own Closed event, and lets
 * Opening handlers cancel a show before it happens. Show picks a modal or a tab display. The stat
 * helpers time UI work and send the timing only for forms that supply StatisticsFormId.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Costs.Statistic.Статистика;
using Mirivex.UICommon;

namespace Mirivex.Presentation
{
    public class BasePresenter : IPresenter, IRunable
    {
        private readonly IView view;

        public event EventHandler Closed;
        public event CancelEventHandler Opening;

        public virtual string StatisticsFormId => null;

        public bool UseDeferredLoad { get; set; }

        public virtual void Run()
        {
            Show();
        }

        /// <summary>
        /// A canceled Opening shows nothing, and a non-modal view with UseDeferredLoad set is not
        /// shown here either.
        /// </summary>
        public void Show()
        {
            if (!OnOpening())
            {
                return;
            }

            if (view.IsModal)
            {
                view.ShowModal(false);
            }
            else
            {
                if (!UseDeferredLoad)
                {
                    view.ShowInTab();
                }
            }
        }

        /// <summary>
        /// Sends nothing while StatisticsFormId is null or blank, which is the default here.
        /// </summary>
        protected void SendUIPerformanceStat(StatisticActionInfo action, long durationMs)
        {
            if (string.IsNullOrWhiteSpace(StatisticsFormId))
            {
                return;
            }

            Costs.Statistic.Statistics.Event(action.Category, action.Action, new { formIdentity = StatisticsFormId, durationMs = durationMs });
        }

        /// <summary>
        /// The elapsed time is sent only when func returns true; the Reload wrapper always returns
        /// true.
        /// </summary>
        private void SendUIPerformanceStat(Func<bool> func, StatisticActionInfo action)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            var needSend = func();

            sw.Stop();

            if (needSend)
            {
                SendUIPerformanceStat(action, sw.ElapsedMilliseconds);
            }
        }

        protected void SendUIPerformanceReloadStat(Action action) => SendUIPerformanceStat(() => { action(); return true; }, StatisticActions.UIPerformance.Reload);


        /// <summary>
        /// view must not be null, since its Closed event is subscribed here.
        /// </summary>
        public BasePresenter(PresenterId defaultId, IView view)
        {
            PresenterId = defaultId;
            this.view = view;

            view.Closed += view_Closed;
        }

        void view_Closed(object sender, EventArgs e)
        {
            if (Closed != null)
            {
                Closed(this, new EventArgs());
            }
        }

        public IView View
        {
            get { return view; }
        }

        public virtual PresenterId PresenterId
        {
            get;
            private set;
        }

        /// <summary>
        /// All handlers share one CancelEventArgs, so the value left by the last handler decides;
        /// with no handlers the opening goes ahead.
        /// </summary>
        protected virtual bool OnOpening()
        {
            if (Opening != null)
            {
                var e = new CancelEventArgs();
                Opening(this, e);
                return !e.Cancel;
            }
            return true;
        }
    }
}
