/*
 * Fills a payments analytics view from a remote service, filtered by the chosen year and customer,
 * and records a usage statistics event after each fill; a return-to-default click rebuilds the
 * view's columns before refreshing.
 */
using System;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain.Caculators.Аналитика.АналитикаПоОплатам;
using Costs.Statistic;

namespace Costs.Presentation.Presenters.Аналитика
{
	public class АналитикаПоОплатам2Presenter : АналитикаWithEditorPresenterBase
	{
		private readonly IАналитикаПоОплатам2View _view;
		private readonly IАналитикаПоОплатамRemoteService _remoteService;

		public АналитикаПоОплатам2Presenter(object id, IАналитикаПоОплатам2View view, Action<int, bool> editor, IАналитикаПоОплатамRemoteService remoteService)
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
			// A null year is passed to the service when no year is chosen in the filter.
			int? Год =
				_view.ГодЗаказчикFilter.Год.IsValueChosen
					? (int?) _view.ГодЗаказчикFilter.Год.Value
					: null;
			var Заказчик = _view.ГодЗаказчикFilter.Заказчик.Value;

			var items = _remoteService.GetAll(Заказчик, Год);
			foreach (var item in items)
			{
				_view.AddОплатаDTO(item);
			}
			Statistics.Event("Analytics", "Po oplatam");
		}
	}
}
