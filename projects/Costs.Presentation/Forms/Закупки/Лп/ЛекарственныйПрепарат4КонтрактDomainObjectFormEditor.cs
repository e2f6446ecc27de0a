/*
 * Edits a ЛекарственныйПрепарат4Контракт in a modal form, wiring search, refresh and manual-edit
 * behaviour to view events in the constructor. A search pick is turned into the entity by its DTO
 * constructor and written into the form through the UI mapper. The search is also started
 * automatically when an empty form is shown. Refresh queries only the exact revision of the form's
 * key on a background task, then refills the form on the UI thread.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Presentation.UIMappings;
using Costs.Statistic;
using static Costs.Statistic.StatisticEvents.UIUsage;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Forms.Закупки.Лп
{
	internal class ЛекарственныйПрепарат4КонтрактDomainObjectFormEditor : ModalEditorPresenter<ЛекарственныйПрепарат4Контракт>
	{
		#region private

		private bool FormIsEmpty()
		{
			// A null edited object counts as empty, which makes the Shown handler start a search.
			return GetEditedObject()?.IsEmpty() ?? true;
		}

		private void AssignЛекарственныйПрепаратИзСправочника()
		{
			var поискЛекарственногоПрепаратаPresenter = _поискЛекарственногоПрепаратаPresenterProvider();
			// The МНН value is a starting value only when the field is valid.
			var выбранныеЛекарственныеПрепараты = поискЛекарственногоПрепаратаPresenter.RunDialog(false, initialShowТн, _view.МНН.IsValid ? _view.МНН.Value : null);
			
			// Only the first selection is used; nothing happens when the dialog returns null or an
			// empty list.
			var выбранныйЛекарственныйПрепаратDto = выбранныеЛекарственныеПрепараты?.FirstOrDefault();
			if (выбранныйЛекарственныйПрепаратDto != default)
			{
				ЛекарственныйПрепарат4Контракт лекарственныйПрепарат = new ЛекарственныйПрепарат4Контракт(выбранныйЛекарственныйПрепаратDto);
				// The flag records whether any returned item has a non-empty ТорговоеНаименование.
				Statistics.Event(new DrugSearched { CallingForm = callingForm, ТорговоеНаименованиеVisible = выбранныеЛекарственныеПрепараты?.Any(d => !string.IsNullOrEmpty(d.ТорговоеНаименование)) == true});

				// The form is refilled before the summary packaging quantity visibility is matched
				// to the new object.
				_uiMapper.FillDataSource(лекарственныйПрепарат);
				_view.SetSumaryPQVisibility(лекарственныйПрепарат.IsSumaryPackagingQuantityNeeded());
			}
		}
		#endregion

		private readonly Func<IПоискЛекарственногоПрепаратаВЕИСPresenter> _поискЛекарственногоПрепаратаPresenterProvider;
		private readonly IПоискЛекарственныхПрепаратовRemoteService _поискЛекарственныхПрепаратовRemoteService;
		private readonly bool initialShowТн;
		private readonly CallingForm callingForm;
		private readonly IЛекарственныйПрепарат4КонтрактEditView _view;
		private readonly IUIMapper _uiMapper;

		public ЛекарственныйПрепарат4КонтрактDomainObjectFormEditor(
			IЛекарственныйПрепарат4КонтрактEditView view,
			IUIMapper uiMapper,
			Func<IПоискЛекарственногоПрепаратаВЕИСPresenter> поискЛекарственногоПрепаратаPresenterProvider,
			IПоискЛекарственныхПрепаратовRemoteService поискЛекарственныхПрепаратовRemoteService,
			bool initialShowТн,
			CallingForm callingForm) : base(view, uiMapper)
		{
			_view = view;
			_uiMapper = uiMapper;
			_поискЛекарственногоПрепаратаPresenterProvider = поискЛекарственногоПрепаратаPresenterProvider;
			_поискЛекарственныхПрепаратовRemoteService = поискЛекарственныхПрепаратовRemoteService;
			this.initialShowТн = initialShowТн;
			this.callingForm = callingForm;

			_view.AssignЛекарственныйПрепаратИзСправочника += (_, _) => AssignЛекарственныйПрепаратИзСправочника();
			_view.Shown += (_, _) =>
			{
				// Items that already hold data open without the search dialog.
				if (!FormIsEmpty()) return;
				AssignЛекарственныйПрепаратИзСправочника();
			};

			_view.ВнешнийКодМНН.ValueSet += (_, _) =>
			{
				// The mode is on only for a valid, non-empty ВнешнийКодМНН.
				var загружено = _view.ВнешнийКодМНН.IsValid && !string.IsNullOrEmpty(_view.ВнешнийКодМНН.Value);
				_view.SetЗагруженоИзЕисMode(загружено);
			};

			_view.Редактировать += (_, _) =>
			{
				// Manual editing drops all four МНН and ТН codes and hides the summary packaging
				// quantity.
				_view.ВнешнийКодМНН.Value = null;
				_view.ВнешнийКодТН.Value = null;
				_view.КодМНН.Value = null;
				_view.КодТН.Value = null;
				_view.SetSumaryPQVisibility(false);
			};

			_view.ОбновитьИнформациюИзСправочника += (_, _) =>
			{
				// The entity and key come from the form before the task starts, so later edits
				// don't change the query.
				var gnvls = _uiMapper.CreateObjectFromDataSource<ЛекарственныйПрепарат4Контракт>();
				var lpKey = ЛекарственныйПрепаратKey.FromЛекарственныйПрепарат(gnvls);

				UiThread.ContinueInUiThread(
					Task.Factory.StartNew(() => _поискЛекарственныхПрепаратовRemoteService.GetExactRevision(lpKey.AsList()).WithEnumerable().FirstOrDefault()),
					_view,
					task =>
					{
						// A faulted lookup is observed through Exception and otherwise ignored.
						if (task.IsFaulted)
						{
							var __ = task.Exception;
							return;
						}

						var gnvlsDto = task.Result;
						if (gnvlsDto == default) return;

						// The DTO is first wrapped in a new entity, because AssignFrom here takes
						// an entity; the captured object is updated and then fills the form.
						gnvls.AssignFrom(new ЛекарственныйПрепарат4Контракт(gnvlsDto));
						uiMapper.FillDataSource(gnvls);
						_view.SetSumaryPQVisibility(gnvlsDto.IsSumaryPackagingQuantityNeeded());
					}
				).ContinueWith(t =>
				{
					// Observes faults from the UI-thread continuation.
					var __ = t.Exception;
				}, TaskContinuationOptions.OnlyOnFaulted);
			};
		}

		protected override ЛекарственныйПрепарат4Контракт CreateEntityOnAddNew()
		{
			return new ЛекарственныйПрепарат4Контракт();
		}

		protected override bool BeforeFillView(ЛекарственныйПрепарат4Контракт entity)
		{
			base.BeforeFillView(entity);
			// Syncs summary packaging quantity visibility with the loaded entity and always lets
			// the fill proceed.
			_view.SetSumaryPQVisibility(entity.IsSumaryPackagingQuantityNeeded());
			
			return true;
		}
	}
}
