/*
 * Drives a tab listing analytics records for a chosen customer and, optionally, a year. The
 * refresh button, a change of year and a change of customer all lead to RefreshData, which shows a
 * progress form while the list is cleared and then, only when a customer is selected, refilled
 * from the remote service. Drilling into a record opens a breakdown presenter for it. Run shows
 * the view, and the first load waits for its Shown event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Costs.ClientApi.Interfaces.АналитикаЭкономия;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Presentation.Presenters;
using Costs.Statistic;
using Mirivex.Controls;
using Mirivex.Presentation;
using Mirivex.UICommon;
using IView = Mirivex.UICommon.IView;

namespace Costs.Presentation.Forms.Аналитики.АналитикаЭкономия
{
	public class АналитикаПоЛимитамPresenter : BasePresenter
	{
		public interface IView : Mirivex.UICommon.IView
		{
			event EventHandler RefreshClicked;
			event EntityActionHandler<АналитикаЭкономияRecordDto> DrillDown;
			void AddItems(IEnumerable<АналитикаЭкономияRecordDto> items);
			void ClearItems();
			IГодЗаказчикFilter ГодЗаказчикFilter { get; }
		}

		private readonly IView _view;
		private readonly IАналитикаПоЛимитамRemoteService _remoteServiceProvider;
		private readonly IРасшифровкаЛимитаPresenterProvider _расшифровкаЛимитаPresenterProvider;
		/// <summary>
		/// PresenterId returns this fixed id rather than the id passed to the constructor.
		/// </summary>
		private StringPresenterId stringPresenterId = new StringPresenterId("Аналитика по лимитам (годовая с расшифровкой)");

		public АналитикаПоЛимитамPresenter(
			PresenterId id,
			IView view,
			IАналитикаПоЛимитамRemoteService remoteServiceProvider,
			IРасшифровкаЛимитаPresenterProvider расшифровкаЛимитаPresenterProvider
			): base(id, view)
		{
			_view = view;
			_remoteServiceProvider = remoteServiceProvider;
			_расшифровкаЛимитаPresenterProvider = расшифровкаЛимитаPresenterProvider;

			// Every reload trigger is wired here, before Run is called.
			view.RefreshClicked += view_RefreshClicked;
			view.ГодЗаказчикFilter.Год.ValueChanged += Год_ValueChanged;
			view.ГодЗаказчикFilter.Заказчик.ValueChanged += Заказчик_ValueChanged;
			view.DrillDown += ViewOnDrillDown;
		}

		private void Заказчик_ValueChanged(object sender, ValueEventArgs<Заказчик> e)
		{
			RefreshData();
		}

		private void Год_ValueChanged(object sender, ValueEventArgs<int> e)
		{
			RefreshData();
		}

		private void ViewOnDrillDown(object sender, EntityEventArgs<АналитикаЭкономияRecordDto> args)
		{
			var presenter = _расшифровкаЛимитаPresenterProvider.GetPresenter();
			// The breakdown presenter is loaded with the record before it is activated.
			presenter.Run(args.Entity);
			_расшифровкаЛимитаPresenterProvider.Activate(presenter);
		}

		private void view_RefreshClicked(object sender, EventArgs e)
		{
			RefreshData();
		}

		public void Run()
		{
			// When OnOpening declines, nothing is shown and no load handler is attached.
			if (!OnOpening()) return;
			// Loading waits for Shown, so the progress form has a visible view to attach to
			// (subscribed first: Mono raises Shown within Show itself).
			_view.Shown += (a, b) => RefreshData();
			_view.ShowInTab();
		}
		
		private void RefreshData()
		{
			ProgressForm.Wait(RefreshDataWithoutProcessIndicator, _view);
		}
		
		private void RefreshDataWithoutProcessIndicator()
		{
			// No chosen year is sent to the service as null.
			var Год = _view.ГодЗаказчикFilter.Год.IsValueChosen
				? _view.ГодЗаказчикFilter.Год.Value
				: (int?)null;
			var Заказчик = _view.ГодЗаказчикFilter.Заказчик.Value;
			// Cleared first, so without a customer the list ends up empty.
			_view.ClearItems();
			if (Заказчик != null)
			{
				var newValues = _remoteServiceProvider.GetAll(Заказчик, Год);
				_view.AddItems(newValues);
			}
			// Logged on every refresh, even when no customer is chosen and nothing is fetched.
			Statistics.Event("Analytics", "Po limitam v razreze kontraktov");
		}

		public override PresenterId PresenterId
		{
			get { return stringPresenterId; }
		}
	}
}
