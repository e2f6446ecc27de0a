/*
 * Edits a ЛекарственныйПрепарат4Закупка in a modal form, and all behaviour is wired to view events
 * in the constructor. A pick from the search dialog is built into the domain object by the
 * injected factory and written into the form through the UI mapper. The dialog opens on request,
 * or on its own when the form is shown empty. The refresh event reads the form into an entity and
 * queries the remote service on a background task, preferring the actual revision over the exact
 * one. It then refills the form on the UI thread.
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
	public class ЛекарственныйПрепарат4ЗакупкаEditor : global::Mirivex.Presentation.ModalEditorPresenter<ЛекарственныйПрепарат4Закупка>
	{
		#region private

		/// <summary>
		/// The as-cast makes an edited object of another type count as empty, the same as null, so
		/// the Shown handler opens the search in both cases.
		/// </summary>
		private bool FormIsEmpty()
		{
			return (GetEditedObject() as ЛекарственныйПрепарат4Закупка)?.IsEmpty() ?? true;
		}

		private void AssignЛекарственныйПрепаратИзСправочника()
		{
			var поискЛекарственногоПрепаратаPresenter = _поискЛекарственногоПрепаратаPresenterProvider();
			
			// The equivalents setting is applied to the presenter before RunDialog is called on
			// it.
			if (_выводЭквивалентов)
			{
				поискЛекарственногоПрепаратаPresenter.НастроитьВыводЭквивалентов();
			}

			// The МНН value is passed as a starting value only when the field is valid; otherwise
			// null is passed.
			var выбранныеЛекарственныеПрепараты = поискЛекарственногоПрепаратаPresenter.RunDialog(false, initialShowТн, _view.МНН.IsValid ? _view.МНН.Value : null);
			
			// Only the first selection is used; a null result or an empty selection leaves the
			// form untouched.
			var выбранныйЛекарственныйПрепаратDto = выбранныеЛекарственныеПрепараты?.FirstOrDefault();
			if (выбранныйЛекарственныйПрепаратDto != default)
			{
				ЛекарственныйПрепарат4Закупка лекарственныйПрепарат = _createDomainObjectFromDtoFunc(выбранныйЛекарственныйПрепаратDto);
				// The flag is true only if at least one returned item has a non-empty
				// ТорговоеНаименование.
				Statistics.Event(new DrugSearched { CallingForm = callingForm, ТорговоеНаименованиеVisible = выбранныеЛекарственныеПрепараты?.Any(d => !string.IsNullOrEmpty(d.ТорговоеНаименование)) == true});

				// The form is refilled from the new object first, then the summary packaging
				// quantity control is matched to it.
				_uiMapper.FillDataSource(лекарственныйПрепарат);
				_view.SetSumaryPQVisibility(лекарственныйПрепарат.IsSumaryPackagingQuantityNeeded());
			}
		}
		#endregion

		/// <summary>
		/// Invoked on every search to get the dialog presenter.
		/// </summary>
		private readonly Func<IПоискЛекарственногоПрепаратаВЕИСPresenter> _поискЛекарственногоПрепаратаPresenterProvider;
		private readonly IПоискЛекарственныхПрепаратовRemoteService _поискЛекарственныхПрепаратовRemoteService;
		private readonly bool initialShowТн;
		private readonly CallingForm callingForm;
		/// <summary>
		/// Builds the edited type from a chosen DTO; this editor never converts DTOs itself.
		/// </summary>
		private readonly Func<ЛекарственныйПрепаратDto, ЛекарственныйПрепарат4Закупка> _createDomainObjectFromDtoFunc;
		private readonly bool _выводЭквивалентов;
		private readonly IЛекарственныйПрепаратEditView _view;
		private readonly IUIMapper _uiMapper;

		public ЛекарственныйПрепарат4ЗакупкаEditor(
			IЛекарственныйПрепаратEditView view,
			IUIMapper uiMapper,
			Func<IПоискЛекарственногоПрепаратаВЕИСPresenter> поискЛекарственногоПрепаратаPresenterProvider,
			IПоискЛекарственныхПрепаратовRemoteService поискЛекарственныхПрепаратовRemoteService,
			bool initialShowТн,
			CallingForm callingForm,
			Func<ЛекарственныйПрепаратDto, ЛекарственныйПрепарат4Закупка> createDomainObjectFromDtoFunc,
			bool выводЭквивалентов = false) : base(view, uiMapper)
		{
			_view = view;
			_uiMapper = uiMapper;
			_поискЛекарственногоПрепаратаPresenterProvider = поискЛекарственногоПрепаратаPresenterProvider;
			_поискЛекарственныхПрепаратовRemoteService = поискЛекарственныхПрепаратовRemoteService;
			this.initialShowТн = initialShowТн;
			this.callingForm = callingForm;
			_createDomainObjectFromDtoFunc = createDomainObjectFromDtoFunc;
			_выводЭквивалентов = выводЭквивалентов;

			_view.AssignЛекарственныйПрепаратИзСправочника += (s, a) => AssignЛекарственныйПрепаратИзСправочника();
			// Auto-search happens only for an empty form, so opening an existing item does not
			// prompt.
			_view.Shown += (_, _) =>
			{
				if (!FormIsEmpty()) return;
				AssignЛекарственныйПрепаратИзСправочника();
			};

			_view.ВнешнийКодМНН.ValueSet += (s, a) =>
			{
				// The mode is on only while ВнешнийКодМНН is valid and non-empty.
				var загружено = _view.ВнешнийКодМНН.IsValid && !string.IsNullOrEmpty(_view.ВнешнийКодМНН.Value);
				_view.SetЗагруженоИзЕисMode(загружено);
			};

			// Manual editing clears both external and internal МНН and ТН codes and hides the
			// summary packaging quantity.
			_view.Редактировать += (sender, args) =>
			{
				_view.ВнешнийКодМНН.Value = null;
				_view.ВнешнийКодТН.Value = null;
				_view.КодМНН.Value = null;
				_view.КодТН.Value = null;
				_view.SetSumaryPQVisibility(false);
			};

			_view.ОбновитьИнформациюИзСправочника += (sender, args) =>
			{
				// Entity and key are taken from the form before the task starts, so edits made
				// while it runs don't change what is queried.
				var entity = _uiMapper.CreateObjectFromDataSource<ЛекарственныйПрепарат4Закупка>();
				var lpKey = ЛекарственныйПрепаратKey.FromЛекарственныйПрепарат(entity);

				UiThread.ContinueInUiThread(
					Task.Factory.StartNew(() =>
					{
						// Takes the first Actual entry of a revision whose OldKey equals this key
						// and whose Actual list is non-empty; if none, falls back to the exact
						// revision, which may also yield null.
						var лпDto = _поискЛекарственныхПрепаратовRemoteService
							.GetActualRevision(lpKey.AsList())
							.WithEnumerable()
							.Where(x => Equals(x.OldKey, lpKey) && x.Actual.WithEnumerable().Any())
							.Select(x => x.Actual.FirstOrDefault()).FirstOrDefault();

						return лпDto ?? _поискЛекарственныхПрепаратовRemoteService.GetExactRevision(lpKey.AsList()).WithEnumerable().FirstOrDefault();
					}),
					_view,
					task =>
					{
						// A failed lookup is dropped: reading Exception marks it observed and the
						// form stays as it was.
						if (task.IsFaulted)
						{
							var __ = task.Exception;
							return;
						}

						var гнвлсDto = task.Result;
						if (гнвлсDto == default) return;

						// The DTO is copied onto the entity captured before the lookup, and the
						// whole data source is then refilled from it.
						entity.AssignFrom(гнвлсDto);
						uiMapper.FillDataSource(entity);
						_view.SetSumaryPQVisibility(гнвлсDto.IsSumaryPackagingQuantityNeeded());
					}
				).ContinueWith(t =>
				{
					// Observes faults raised by the UI-thread continuation itself.
					var __ = t.Exception;
				}, TaskContinuationOptions.OnlyOnFaulted);
			};
		}

		protected override ЛекарственныйПрепарат4Закупка CreateEntityOnAddNew()
		{
			return new ЛекарственныйПрепарат4Закупка();
		}

		protected override bool BeforeFillView(ЛекарственныйПрепарат4Закупка entity)
		{
			base.BeforeFillView(entity);
			// Keeps the summary packaging quantity control in step with the loaded entity; the
			// base result is ignored and filling always proceeds.
			_view.SetSumaryPQVisibility(entity.IsSumaryPackagingQuantityNeeded());
			
			return true;
		}
	}
}
