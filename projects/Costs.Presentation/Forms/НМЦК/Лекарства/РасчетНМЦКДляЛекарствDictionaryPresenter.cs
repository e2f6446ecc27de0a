/*
 * Backs the drug НМЦК calculation list with a presenter that ties the repeat-calculation button to
 * the focused row. The presenter rechecks that row on focus change and when the view is shown. The
 * button stays enabled only while the row has entries in Строки. When the view raises
 * СоздатьПовторныйРасчет, the presenter builds a new calculation from the focused row through
 * ПовторныйРасчетCreator, using both injected services. It shows any returned message and, on
 * success, hands the result to an editor.
 */
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.РасчетНМЦК.Лекарства;
using NLog;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;
using Costs.Presentation.Forms.НМЦК.Лекарства.ПовторныйРасчет;
using Costs.ClientApi.Interfaces;
using System.Linq;
using Costs.Statistic;
using static Costs.Statistic.Статистика.НмцкЛпStatistic;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
	public class РасчетНМЦКДляЛекарствDictionaryPresenter
		: SimpleFillDictionaryPresenter<РасчетНМЦКДляЛекарств>
	{
		/// <summary>
		/// Same object as the base view, kept under its specific interface for the
		/// repeat-calculation event and button toggle.
		/// </summary>
		private IРасчетНМЦКДляЛекарствDictionaryView view;
		private IMessageView messageView;
		private readonly IПоискПредельныхЦенЛекарствRemoteService поискПредельныхService;
		private readonly IЗаказчикService заказчикService;

		public РасчетНМЦКДляЛекарствDictionaryPresenter(
			PresenterId id,
			IРасчетНМЦКДляЛекарствDictionaryView dictionaryView,
			IEntityService<РасчетНМЦКДляЛекарств> entityService,
			System.Func<bool?, Mirivex.Presentation.IAggregateRootEditor<РасчетНМЦКДляЛекарств>> editorProvider,
			IMessageView messageView,
			IПоискПредельныхЦенЛекарствRemoteService поискПредельныхService,
			IЗаказчикService заказчикService)
			: base(id, dictionaryView, entityService, editorProvider)
		{
			view = dictionaryView;
			this.поискПредельныхService = поискПредельныхService;
			this.заказчикService = заказчикService;
			dictionaryView.СоздатьПовторныйРасчет += DictionaryView_СоздатьПовторныйРасчет;
			// Both focus changes and Shown are needed, so the button state is right before the
			// user first moves focus.
			dictionaryView.FocusedElementChanged += (s, a) => SetПовторныйРасчетEnabled();
			view.Shown += (s, a) => SetПовторныйРасчетEnabled();
			this.messageView = messageView;
		}

		private void SetПовторныйРасчетEnabled()
		{
			// Only the first selected entity counts; with no selection this is null and the button
			// is disabled.
			var focusedRow = view.GetSelectedEntities().Cast<РасчетНМЦКДляЛекарств>().FirstOrDefault();
			if (focusedRow != null)
			{
				view.ПовторныйРасчетSetEnabled(focusedRow.Строки.Any());
			}
			else
			{
				view.ПовторныйРасчетSetEnabled(false);
			}
		}

		private void DictionaryView_СоздатьПовторныйРасчет(object sender, System.EventArgs e)
		{
			// The statistics event is recorded before the null check, so it is counted even when
			// no row is focused.
			StatisticsEventBase event01 = new ДобавилиПовторныйРасчет();
			Statistics.Event(event01);
			var focusedRow = view.GetSelectedEntities().Cast<РасчетНМЦКДляЛекарств>().FirstOrDefault();
			if (focusedRow != null)
			{
				var resultCreate = new ПовторныйРасчетCreator(поискПредельныхService, заказчикService).ПовторныйРасчет(focusedRow);

				// A message is shown whether or not creation succeeded, and before any editor
				// opens.
				if (!string.IsNullOrEmpty(resultCreate.Сообщение))
				{
					messageView.Info(resultCreate.Сообщение, null);
				}

				if (resultCreate.Успешно)
				{
					// GetEditor is called with a null bool?.
					var editor = GetEditor(default(bool?));
					editor.StartAddOnBase(resultCreate.Расчет);
				}
			}
		}
	}
}
