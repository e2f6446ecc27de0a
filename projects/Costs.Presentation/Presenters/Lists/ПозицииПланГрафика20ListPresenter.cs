/*
 * Presents list items of type ПозицияПланаГрафикаЗакупок, re-raising the base class add, update
 * and remove notifications and the view's button clicks as its own events. Each change of the data
 * source value loads links from закупкаService on a background task and stores them in связиCache
 * under a lock; back on the UI thread СвязиПрогружены fires, which repaints the list and updates
 * action states. Selection changes update action states too.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.ПланГрафик20;
using Costs.Presentation.View.ListControls;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Lists
{
    public class ПозицииПланГрафика20ListPresenter : SimpleFillValueObjectListPresenter<Costs.Domain.ПГ20.ПозицияПланаГрафикаЗакупок>,
                                                    IПозицииПланГрафика20ListPresenter
    {
        public ПозицииПланГрафика20ListPresenter(IПозицииПланГрафика20ListControl listView,
                                                  IMessageView messageView,
                                                  Func<IModalExtendedEditor<Costs.Domain.ПГ20.ПозицияПланаГрафикаЗакупок>> editorProvider,
            bool allowEditPositions,
            bool allowCreateИзвещение,
            IЗакупкаService закупкаService,
            ИспользованоФинОбеспечениеAggregator использованоФинОбеспечениеAggregator,
            IDataSource<int> год, IModuleSettings settings)
            : base(listView, () => editorProvider(), allowEditPositions)
        {
            this.listView = listView;
            this.messageView = messageView;
            this.закупкаService = закупкаService;
            this.settings = settings;
            // View events are re-raised with the presenter as sender; the multi-edit event carries
            // the view's selected value read at click time.
            listView.RefreshClick += (sender, args) => RefreshClicked(this, args);
            listView.РедактироватьНесколькоClick += (sender, args) => РедактироватьНесколькоClick(this, listView.SelectedValue);
            listView.СкопироватьНаДругойГодClick += (sender, args) => СкопироватьНаДругойГодClick(this, args);

            _использованоФинОбеспечениеAggregator = использованоФинОбеспечениеAggregator;
            listView.AllowCreateИзвещение = allowCreateИзвещение;
            // The view calls this delegate itself; the presenter keeps the aggregator only to mark
            // it dirty on refresh.
            listView.GetИспользованоФинОбеспечениеDelegate = _использованоФинОбеспечениеAggregator.GetИспользованоФинОбеспечениеПоИКЗ;

            Год = год;
            СвязиПрогружены += (s, a) =>
                {
                    listView.Invalidate();
                };
            СвязиПрогружены += (s, a) => UpdateActions();
            ValueSelectionChanged += (s, a) => UpdateActions();
            // Every change of the data source value starts a fresh background load of links,
            // ending in СвязиПрогружены.
            DataSource.ValueChanged += (s, a) => UpdateСвязиAsync();

            listView.InitializeColumns(Год, settings);
        }

        /// <summary>
        /// `new` hides the base class events of the same names; the On* overrides below raise these
        /// rather than calling base, and the empty initial handlers let them be raised without null
        /// checks.
        /// </summary>
        public new event ObjectHandler<Costs.Domain.ПГ20.ПозицияПланаГрафикаЗакупок> ObjectAdded = (a, b) =>
            {
            };
        public new event ObjectHandler<Costs.Domain.ПГ20.ПозицияПланаГрафикаЗакупок> ObjectUpdated = (a, b) =>
            {
            };
        public new event ObjectHandler<Costs.Domain.ПГ20.ПозицияПланаГрафикаЗакупок> ObjectRemoved = (a, b) =>
            {
            };
        public new event ObjectHandler<IList<Costs.Domain.ПГ20.ПозицияПланаГрафикаЗакупок>> ObjectsRemoved = (a, b) => { };
        public event ObjectHandler<Costs.Domain.ПГ20.ПозицияПланаГрафикаЗакупок> РедактироватьНесколькоClick = (a, b) => { };
        public event EventHandler СкопироватьНаДругойГодClick = (a, b) => { };
        public event EventHandler RefreshClick = (a, b) => { };
        public event EventHandler СвязиПрогружены = (a, b) => { };
        /// <summary>
        /// Guards связиCache, which the background task in UpdateСвязи writes.
        /// </summary>
        readonly object lockForСвязиCache = new object();

        void RefreshClicked(object sender, EventArgs args)
        {
            // Marks the aggregator dirty before repainting, then forwards the click to
            // RefreshClick subscribers.
            _использованоФинОбеспечениеAggregator.SetDirty();
            listView.Invalidate();
            RefreshClick(this, args);
        }

        IDataSource<int> Год { get; set; }

        static string ZeroИкзTail(string икз)
        {
            // Strings shorter than 36 characters come back unchanged; longer ones keep everything
            // outside positions 27 through 36.
            if (икз.Length < 36)
            {
                return икз;
            }
            char[] asd = икз.ToCharArray();
            // Positions 27 through 36 are one-based, hence i - 1: for a 36-character string the
            // first 26 characters stay and the last 10 become '0'.
            for (var i = 27; i <= 36; i++)
            {
                asd[i - 1] = '0';
            }
            return new string(asd);
        }  

        void UpdateActions()
        {
            // Multi-edit is enabled only while a value is selected; the three notification actions
            // are hidden on every call.
            listView.SetActionEnabled(ПозицииПланГрафика20ListControl.Actions.РедактироватьНесколько, listView.SelectedValue != null);
            listView.SetActionVisibility(ПозицииПланГрафика20ListControl.Actions.СоздатьИзвещениеИлиКонтракт | ПозицииПланГрафика20ListControl.Actions.ОткрытьИзвещение | ПозицииПланГрафика20ListControl.Actions.ИзменитьИзвещение, false);
        }

        void UpdateСвязи()
        {
            // The service call runs outside the lock, so the lock is held only for the reference
            // swap.
            var связи = закупкаService.GetСвязиИзвещенияСПозициейПГ(new ЗакупкаGetAllFilter());
            lock (lockForСвязиCache)
            {
                связиCache = связи;
            }
        }

        void UpdateСвязиAsync()
        {
            var task = new Task(UpdateСвязи);
            // The UI-thread continuation raises СвязиПрогружены after the load; the OnlyOnFaulted
            // continuation reads the exception of the task ContinueInUiThread returned, which
            // marks that exception observed.
            task.ContinueInUiThread(listView, _ => СвязиПрогружены(this, EventArgs.Empty)).ContinueWith(t =>
                {
                    var exc = t.Exception;
                }, TaskContinuationOptions.OnlyOnFaulted);
            task.Start();
        }

        IList<Costs.Domain.СвязьИзвещенияСПозициейПГ> связиCache;
        readonly IMessageView messageView;
        readonly IПозицииПланГрафика20ListControl listView;
        readonly ИспользованоФинОбеспечениеAggregator _использованоФинОбеспечениеAggregator;
        readonly IЗакупкаService закупкаService;
        private readonly IModuleSettings settings;

        protected override void OnObjectAdded(ObjectEventArgs<Costs.Domain.ПГ20.ПозицияПланаГрафикаЗакупок> e)
        {
            ObjectAdded(this, e);
        }

        protected override void OnObjectUpdated(ObjectEventArgs<Costs.Domain.ПГ20.ПозицияПланаГрафикаЗакупок> e)
        {
            ObjectUpdated(this, e);
        }

        protected override void OnObjectRemoved(ObjectEventArgs<Costs.Domain.ПГ20.ПозицияПланаГрафикаЗакупок> e)
        {
            ObjectRemoved(this, e);
        }

        protected override void OnObjectsRemoving(CancelObjectListEventArgs<Costs.Domain.ПГ20.ПозицияПланаГрафикаЗакупок> e)
        {
            base.OnObjectsRemoving(e);
        }

        protected override void OnObjectsRemoved(ObjectEventArgs<IList<Costs.Domain.ПГ20.ПозицияПланаГрафикаЗакупок>> e)
        {
            ObjectsRemoved(this, e);
        }

    }    
}
