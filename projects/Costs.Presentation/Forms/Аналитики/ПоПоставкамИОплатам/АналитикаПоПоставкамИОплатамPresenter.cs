/*
 * Loads delivery-and-payment analytics rows from a remote service for the year and customer chosen
 * in the view's filter, adds each row to the view and records a statistics event. The view's
 * return-to-default action rebuilds the columns and then reloads through Refresh.
 */
using Costs.Domain.Аналитики.ПоПоставкамИОплатам;
using Costs.Domain.Caculators.Аналитика.ПоПоставкамИОплатам;
using Costs.Presentation.Forms.Аналитики.Common;
using Costs.Presentation.Presenters;
using Costs.Statistic;
using Mirivex.UICommon;
using System;
using System.Threading.Tasks;

namespace Costs.Presentation.Forms.Аналитики.ПоПоставкамИОплатам
{
    public class АналитикаПоПоставкамИОплатамPresenter : АналитикаWithEditorPresenterBase
    {
        private readonly IАналитикаПоПоставкамИОплатамView _view;
        private readonly IАналитикаПоПоставкамИОплатамService _remoteService;

        public АналитикаПоПоставкамИОплатамPresenter(PresenterId id,
            IАналитикаПоПоставкамИОплатамView view, Action<int, bool> editor, IАналитикаПоПоставкамИОплатамService remoteService)
            : base(id, view, editor)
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
            // An unchosen year stays null here and reaches the service as 0 through
            // GetValueOrDefault; a missing customer likewise becomes id 0.
            int? год = _view.ГодЗаказчикFilter.Год.IsValueChosen ? new int?(_view.ГодЗаказчикFilter.Год.Value) : null;
            var заказчикId = _view.ГодЗаказчикFilter.Заказчик.Value?.Id ?? 0;

            async Task<System.Collections.Generic.IReadOnlyCollection<АналитикаПоПоставкамИОплатамRow>> GetRows()
            {
                var rows = await _remoteService.GetRowsAsync(заказчикId, год.GetValueOrDefault());

                return rows;
            }

            // FillView is synchronous, so the async call runs on the thread pool and .Result
            // blocks until the rows arrive; a service exception surfaces wrapped in an
            // AggregateException.
            foreach (var row in Task.Run(GetRows).Result)
            {
                _view.AddRow(row);
            }

            Statistics.Event("Analytics", "ОплатыИПоставки");
        }
    }
}
