/*
 * Base for analytics list presenters that open a purchase editor on item click. Show records the
 * edit permission, shows the tab and fills the list through the subclass's FillView under a
 * progress form. The list refreshes on the refresh button and on both purchase-change events from
 * the event bus.
 */
using System;
using Costs.Presentation.Forms.Аналитики.Common;
using Costs.Presentation.Events;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Costs.Controls;
using Costs.Domain.Закупки;
using Costs.Statistic;
using Mirivex.Controls;

namespace Costs.Presentation.Presenters
{
    public abstract class АналитикаWithEditorPresenterBase : BasePresenter, IEventListener<ЗакупкаChangedEvent>,
        IEventListener<EntityChangedEventArgs<Закупка>>
    {
        private readonly IАналитикаWithEditorView view;
        /// <summary>
        /// Receives the clicked id and a read-only flag, which is the inverse of allowEdit.
        /// </summary>
        private readonly Action<int, bool> editor;
        private bool allowEdit;

        public АналитикаWithEditorPresenterBase(PresenterId id, IАналитикаWithEditorView view, Action<int, bool> editor)
            : base(id, view)
        {
            this.view = view;
            this.editor = editor;
            this.view.RefreshClicked += ViewRefreshClicked;
            this.view.ItemClicked += ViewItemClicked;
            GlobalFormObjects.EventBus.SubscribeViewToEventBus<ЗакупкаChangedEvent>(this, this.view);
            GlobalFormObjects.EventBus.SubscribeViewToEventBus<EntityChangedEventArgs<Закупка>>(this, this.view);
        }

        protected virtual void ViewItemClicked(object sender, EntityIntIdSelectedEventArgs e)
        {
            Open(e.Id);
        }

        protected abstract void FillView();

        protected void Refresh()
        {
            // The list is cleared before the reload, so old rows are not shown while FillView
            // runs.
            view.ClearList();
            ProgressForm.Wait(FillView);
        }

        private void ViewRefreshClicked(object sender, EventArgs e)
        {
            Refresh();
        }

        protected void Open(int? id)
        {
            // Items without an id do nothing.
            if (!id.HasValue) return;
            editor(id.Value, !allowEdit);
        }

        public void Show(bool canEditЗакупка)
        {
            // If OnOpening returns false, nothing is shown. allowEdit is set before the first
            // Refresh, so every later click uses it.
            if (!OnOpening()) return;
            allowEdit = canEditЗакупка;
            view.ShowInTab();
            Refresh();
        }

        public void Handle(ЗакупкаChangedEvent e)
        {
            Refresh();
        }

        public void Handle(EntityChangedEventArgs<Закупка> e)
        {
            Refresh();
        }
    }
}
