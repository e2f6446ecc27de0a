/*
 * Presents yearly limit analytics for a selected customer in a tab. Each change of year or
 * customer and each refresh click reloads the rows from the remote service under a progress
 * indicator. Run opens the tab and schedules the first load for when the view is shown. A
 * drill-down on a row obtains a breakdown presenter, runs it with that record and activates it.
 * Every reload records a statistics event.
 */
using System;
using Mirivex.UICommon;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Costs.ClientApi.Interfaces.АналитикаЭкономия;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Presentation.Presenters.Аналитика;
using Costs.Statistic;
using Mirivex.Controls;
using Mirivex.Presentation;

namespace Costs.Presentation.Presenters.Аналитика
{
    public class АналитикаПоЛимитам2Presenter : BasePresenter
    {
        /// <summary>
        /// View contract: it raises refresh and drill-down events, exposes the year and customer
        /// filter, and also serves as a cross-thread invoke target and a window handle.
        /// </summary>
        public interface IView : Mirivex.UICommon.IView, ISynchronizeInvoke, IWin32Window
        {
            /// <summary>
            /// Событие, возникающее при нажатии пользователем на ссылку.
            /// </summary>
            event EventHandler RefreshClicked;

            /// <summary>
            /// Событие, возникающее при нажатии пользователем анализа данных в разрезе.
            /// </summary>
            event EntityActionHandler<АналитикаЭкономияRecordDto> DrillDown;

            void AddItems(IEnumerable<АналитикаЭкономияRecordDto> items);
            void ClearItems();
                        
            IГодЗаказчикFilter ГодЗаказчикFilter { get; }
        }
        private readonly IView _view;
        private readonly IАналитикаПоЛимитамRemoteService _remoteServiceProvider;
        private readonly IРасшифровкаЛимитаPresenterProvider _расшифровкаЛимитаPresenterProvider;

        public АналитикаПоЛимитам2Presenter(
            PresenterId id,
            IView view,
            IАналитикаПоЛимитамRemoteService remoteServiceProvider, IРасшифровкаЛимитаPresenterProvider расшифровкаЛимитаPresenterProvider)
            :
                base(id, view)

        {
            _view = view;
            _remoteServiceProvider = remoteServiceProvider;
            _расшифровкаЛимитаPresenterProvider = расшифровкаЛимитаPresenterProvider;

            view.RefreshClicked += view_RefreshClicked;
            view.ГодЗаказчикFilter.Год.ValueChanged += Год_ValueChanged;
            view.ГодЗаказчикFilter.Заказчик.ValueChanged += Заказчик_ValueChanged;
            view.DrillDown += ViewOnDrillDown;
        }

        private void Заказчик_ValueChanged(object sender, Mirivex.UICommon.ValueEventArgs<Domain.Заказчик> e)
        {
            RefreshData();
        }

        private void Год_ValueChanged(object sender, Mirivex.UICommon.ValueEventArgs<int> e)
        {
            RefreshData();
        }


        private void ViewOnDrillDown(object sender, EntityEventArgs<АналитикаЭкономияRecordDto> args)
        {
            // The breakdown presenter is run with the clicked record first and only then activated
            // through the provider.
            var presenter = _расшифровкаЛимитаPresenterProvider.GetPresenter();
            presenter.Run(args.Entity);
            _расшифровкаЛимитаPresenterProvider.Activate(presenter);
        }

        private void view_RefreshClicked(object sender, EventArgs e)
        {
            RefreshData();
        }

        public void Run()
        {
            // If OnOpening declines, the tab is not shown and no load is scheduled.
            if (!OnOpening()) return;          
            _view.ShowInTab();

            // Для получения данных нужно дождаться когда появится окно, в противном случае будет получена коллекция пустых данных
               _view.Shown += (a, b) => { RefreshData(); };            
        }

        private void RefreshData()
        {
            // All reload triggers, including the first load after the view is shown, go through
            // this progress-indicator wrapper.
            ProgressForm.Wait(RefreshDataWithoutProcessIndicator, _view);
        }

        private void RefreshDataWithoutProcessIndicator()
        {
            var Год =
                _view.ГодЗаказчикFilter.Год.IsValueChosen
                    ? (int?) _view.ГодЗаказчикFilter.Год.Value
                    : null;
            var Заказчик = _view.ГодЗаказчикFilter.Заказчик.Value;

            // Items are cleared before the customer check, so with no customer chosen the list
            // stays empty and the service is not called; a missing year is passed as null.
            _view.ClearItems();
            if (Заказчик != null)
            {
                var items = _remoteServiceProvider.GetAll(Заказчик, Год);
                _view.AddItems(items);
            }

            Statistics.Event("Analytics", "Po limitam v razreze kontraktov");
        }

        public override PresenterId PresenterId
        {
            // A new id is built on each access from the same fixed caption.
            get { return new StringPresenterId("Аналитика по лимитам (годовая с расшифровкой)"); }
        }
    }
}
