/*
 * Fills the payments analytics view from a remote service, filtered by the customer picked in the
 * view's year/customer filter and by the year when one is chosen. Resetting to defaults rebuilds
 * the columns and then reloads.
 */
using System;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.Services;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.Аналитики.Common;
using Costs.Presentation.Presenters;
using Mirivex.UICommon;
using Costs.Statistic;

namespace Costs.Presentation.Forms.Аналитики.АналитикаПоОплатам
{
    public class АналитикаПоОплатамPresenter : АналитикаWithEditorPresenterBase
    {
        private readonly IАналитикаПоОплатамView _view;
        private readonly IАналитикаПоОплатамRemoteService _remoteService;

        public АналитикаПоОплатамPresenter(PresenterId id, IАналитикаПоОплатамView view, Action<int, bool> editor, IАналитикаПоОплатамRemoteService remoteService) : base(id, view, editor)
        {
            _view = view;
            _remoteService = remoteService;

            _view.ReturnToDefaultClicked += (s, a) =>
            {
                _view.InitColumns();
                Refresh();
            };
        }

        protected override void FillView()
        {
            // An unchosen year is passed to the service as null.
            int? year = _view.ГодЗаказчикFilter.Год.IsValueChosen ? _view.ГодЗаказчикFilter.Год.Value : (int?)null;
            Заказчик заказчик = _view.ГодЗаказчикFilter.Заказчик.Value;

            var items = _remoteService.GetAll(заказчик, year);

            foreach (var item in items)
                _view.AddОплатаDTO(item);

            // The statistics event is recorded only after all rows are added, so an exception from
            // the service skips it.
            Statistics.Event("Analytics", "Po oplatam");
        }
    }

    
}
