/*
 * Edits a ПланЗакупок223 and keeps it in step with the copy held in ЕИС. The constructor
 * subscribes to view and list-presenter events, and the base editor's uiMapper moves data between
 * the form and the entity. When the form is shown, it sets the header, recomputes totals and
 * starts a background version check. If ЕИС has a newer version and the user agrees, that plan is
 * fetched, merged with the form's current data by the merger, and written back into the data
 * source; the update button runs the same fetch-and-merge under a progress form. Positions can be
 * copied to another year, and a plan created from an existing one is shifted one year forward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.ПЗ223;
using Costs.Infrastructure.Настройки;
using Costs.NetUtils;
using Costs.Presentation;
using Costs.Presentation.Exceptions;
using Costs.Presentation.Forms.ИсторияВыгрузокВЕис;
using Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Presentation.Presenters.Import;
using Costs.Statistic;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms
{
	/// <summary>
	/// Relies on the base editor's uiMapper, GetEntityFromUI and IsDataSourceValid, so every read
	/// of the plan here reflects what is currently on the form, including unsaved edits.
	/// </summary>
	public class PurchasePlan223Editor : AggregateRootEditor<ПланЗакупок223>
	{
		private IPurchasePlan223EditView view;
		IMessageView messageView;
		IPurchasePlan223Service entityService;
		private IПозицииПланаЗакупок223ListPresenter listPresenter;
		private readonly Func<ИсторияВыгрузокPresenter> uploadInfoPresenterCreator;
		private IПланЗакупок223Merger merger;
		private readonly IModuleSettings settings;
		private readonly ПозицииПланаЗакупок223КопированиеPresenter позицииПланаЗакупок223КопированиеPresenter;
		private readonly IСпособЗакупкиService _cпособЗакупкиService;
		private readonly IОтчетыNpoiService _отчетыNpoiService;

		public PurchasePlan223Editor(IPurchasePlan223EditView view,
			IПозицииПланаЗакупок223ListPresenter listPresenter,
			IUIMapper uiMapper,
			IPurchasePlan223Service entityService,
			IMessageView messageView,
			Func<ИсторияВыгрузокPresenter> uploadInfoPresenterCreator,
			ПозицииПланаЗакупок223КопированиеPresenter позицииПланаЗакупок223КопированиеPresenter,
			IПланЗакупок223Merger merger,
			IModuleSettings settings,
			IСпособЗакупкиService cпособЗакупкиService,
			IОтчетыNpoiService отчетыNpoiService)
			: base(view, uiMapper, entityService)
		{
			this.view = view;
			this.messageView = messageView;
			this.entityService = entityService;
			this.listPresenter = listPresenter;
			this.uploadInfoPresenterCreator = uploadInfoPresenterCreator;
			this.merger = merger;
			this.settings = settings;
			this.позицииПланаЗакупок223КопированиеPresenter = позицииПланаЗакупок223КопированиеPresenter;
			_cпособЗакупкиService = cпособЗакупкиService;
			_отчетыNpoiService = отчетыNpoiService;
			// All handlers are attached in the constructor, so they are live before the view is
			// first shown.
			this.view.Shown += this.View_Shown;
			this.view.SelectedTabChanged += this.View_SelectedTabChanged;
			this.view.ПроверитьНаОшибкиClicked += this.View_ПроверитьНаОшибкиClicked;
			this.view.ФормаОбоснованияClicked += this.View_ФормаОбоснованияClicked;
			this.view.RegNumLabelClicked += this.View_RegNumLabelClicked;
			this.view.UpdateVersionClicked += this.View_UpdateVersionClicked;
			this.view.РеестровыйНомерПЗ223.ValueChanged += this.РеестровыйНомер_ValueChanged;
			listPresenter.РедактироватьНесколькоClick += this.ListPresenter_РедактироватьНесколькоClick;
			listPresenter.СкопироватьНаДругойГодClick += this.ListPresenterOnСкопироватьНаДругойГодClick;
		}

		/// <summary>
		/// Only a switch to the Общее tab does work: totals are recomputed then, so edits made on
		/// other tabs appear there.
		/// </summary>
		private void View_SelectedTabChanged(object sender, PurchasePlan223EditViewSelectedTabChangedEventArgs e)
		{
			switch (e.Next)
			{
				case PurchasePlan223ViewTabs.Общее:
					UpdateИтоговыеПоказатели();
					break;
			}
		}

		/// <summary>
		/// Null or empty values are left alone; otherwise spaces are trimmed, which matters because
		/// this value is the key sent to both ЕИС lookups below.
		/// </summary>
		private void РеестровыйНомер_ValueChanged(object sender, ValueEventArgs<string> e)
		{
			if (!string.IsNullOrEmpty(view.РеестровыйНомерПЗ223.Value))
			{
				view.РеестровыйНомерПЗ223.Value = view.РеестровыйНомерПЗ223.Value.Trim();
			}
		}


		/// <summary>
		/// Nothing happens while ОтчетныйГод is invalid. Copies are appended after the existing
		/// positions rather than replacing them, and a UserCancelledException leaves the list
		/// unchanged.
		/// </summary>
		private void ListPresenterOnСкопироватьНаДругойГодClick(object sender, EventArgs e)
		{
			if (!this.view.ОтчетныйГод.IsValid)
			{
				return;
			}

			try
			{
				var копии = позицииПланаЗакупок223КопированиеPresenter.CreateCopy(
					this.view.Позиции.Value.ToList(),
					this.view.ОтчетныйГод,
					GetNextНомер);

				this.view.Позиции.Value =
					this.view.Позиции.Value.Concat(копии).ToList();
			}
			catch (UserCancelledException)
			{
				// данные не скопированны, пользователь отменил операцию
			}
		}

		/// <summary>
		/// Returns one more than the highest ПорядковыйНомер among positions whose
		/// ПериодРазмещенияИзвещения falls in the given year, or 1 when none do; positions numbered
		/// 3 and 7 in that year give 8. The Any check keeps Max off an empty sequence, which would
		/// throw. It reads view.Позиции at call time, and copies are appended only after CreateCopy
		/// returns.
		/// </summary>
		private int GetNextНомер(int годРазмещения)
		{
			var nextPositionNumber = 0;
			if (view.Позиции.Value.Any(x =>
				x.ПериодРазмещенияИзвещения.HasValue
				&& x.ПериодРазмещенияИзвещения.Value.Year == годРазмещения))
			{
				nextPositionNumber = view.Позиции.Value.Where(x =>
					x.ПериодРазмещенияИзвещения.HasValue
					&& x.ПериодРазмещенияИзвещения.Value.Year == годРазмещения)
					.Max(x => x.ПорядковыйНомер);
			}

			return nextPositionNumber + 1;
		}


		private void View_RegNumLabelClicked(object sender, EventArgs e)
		{
			string infoId = this.view.СсылкаId.Value?.Trim();
			string id = this.view.ПзId.Value?.ToString();

			var linkVars = new IValueProvider<object, string>[]
				{
					new DummyValueProvider<object, string>("infoId", infoId),
					new DummyValueProvider<object, string>("id", id)
				};

			// Both the trimmed СсылкаId and ПзId must be non-empty; otherwise the user is told to
			// reload the plan from ЕИС, and no statistics event is recorded.
			if (!string.IsNullOrEmpty(infoId) && !string.IsNullOrEmpty(id))
			{
				UrlHelper.OpenUrl(LinkType.PZ223, linkVars);
				Statistics.Event(new PurchasePlan223Statistic.RegNumLabelClick());
			}
			else
			{
				messageView.Error(
					"Для перехода по ссылке в ЕИС необходимо обновить данные плана закупок (загрузить из ЕИС), после чего повторить переход");
			}
		}

		private void View_ФормаОбоснованияClicked(object sender, EventArgs e)
		{
			// The report is built from the form's entity only when the data source validates;
			// otherwise the validation results are shown instead.
			if (IsDataSourceValid())
			{
				PurchasePlan223ExcelHelper.GenerateExcelReport(GetEntityFromUI(), _отчетыNpoiService);
				return;
			}

			ShowUserValidationResult();
		}

		private void View_ПроверитьНаОшибкиClicked(object sender, EventArgs e)
		{
			messageView.Warning(@"Пока что в разработке, кнопка скроется в релизе");
		}

		private void ListPresenter_РедактироватьНесколькоClick(object sender, ObjectEventArgs<ПозицияПланаЗакупок223> e)
		{
			messageView.Warning(@"Пока что в разработке, кнопка скроется в релизе");
		}

		#region Обработка удачного инсерта

		/// <summary>
		/// Moves the plan one year forward: ОтчетныйГод, every payment plan Год, and each
		/// position's placement period and contract deadline gain one year. Null dates stay null,
		/// and РеестровыйНомер is cleared before the base correction runs.
		/// </summary>
		protected override void CorrectNewEntity(ПланЗакупок223 entity)
		{
			entity.ОтчетныйГод++;
			entity.РеестровыйНомер = null;
			foreach (var позицияПланаЗакупок223 in entity.Позиции)
			{
				foreach (var планОплаты in позицияПланаЗакупок223.ПланыОплат)
				{
					планОплаты.Год++;
				}

				if (позицияПланаЗакупок223.ПериодРазмещенияИзвещения.HasValue)
				{
					позицияПланаЗакупок223.ПериодРазмещенияИзвещения =
						позицияПланаЗакупок223.ПериодРазмещенияИзвещения.Value.AddYears(1);
				}

				if (позицияПланаЗакупок223.СрокИсполненияДоговора.HasValue)
				{
					позицияПланаЗакупок223.СрокИсполненияДоговора =
						позицияПланаЗакупок223.СрокИсполненияДоговора.Value.AddYears(1);
				}
			}

			base.CorrectNewEntity(entity);
		}

		#endregion

		#region Обработка перед вызовом метода FillView

		protected override void CorrectBeforeFillView(ПланЗакупок223 entity)
		{
			ОбновитьСпособыЗакупкиУПозиций(entity.Позиции);
		}

		/// <summary>
		/// Registers every non-null СпособРазмещения used by positions but missing from the ФЗ_223
		/// method names as a non-permanent СпособЗакупки. Matching is by exact string, and Distinct
		/// makes each new name get added once.
		/// </summary>
		private void ОбновитьСпособыЗакупкиУПозиций(ICollection<ПозицияПланаЗакупок223> allLots)
		{

			var dictionarySpoosbies =
				_cпособЗакупкиService.GetAll().Where(c => c.Закон == Mirivex.Domain.Standard_1_2.Закон.ФЗ_223).Select(c => c.Наименование).ToList();

			foreach (var спосоЗакупкиUI in allLots
				.Select(c => c.СпособРазмещения)
				.Where(c => c != null)
				.Distinct()
				.ToArray())
			{
				if (!dictionarySpoosbies.Contains(спосоЗакупкиUI))
				{
					var spoccby = new СпособЗакупки();
					spoccby.Наименование = спосоЗакупкиUI;
					spoccby.Закон = Mirivex.Domain.Standard_1_2.Закон.ФЗ_223;
					spoccby.Перманентный = false;
					_cпособЗакупкиService.Add(spoccby, true);

					dictionarySpoosbies.Add(спосоЗакупкиUI);
				}
			}
		}

		#endregion

		/// <summary>
		/// The version block starts hidden; CheckNewVersion shows it only when ЕИС returns a
		/// version.
		/// </summary>
		private void View_Shown(object sender, EventArgs e)
		{
			// Пользователю не надо знать информацию о версии плана из еис, информация нужна для внутренних целей
			view.SetEisVersionLabelBlockVisibility(false);

			view.SetPurchasePlan223Header(
				view.ОтчетныйГод.Value,
				view.Заказчик.Value,
				view.РеестровыйНомерПЗ223.Value,
				view.НормативноПравовойАкт.Value.GetDescription());

			UpdateИтоговыеПоказатели();

			CheckNewVersion();
		}

		private void UpdateИтоговыеПоказатели()
		{
			// When the data source is invalid, null is passed, so the view gets no entity to
			// compute totals from.
			var entity = uiMapper.IsDataSourceValid ? GetEntityFromUI() : null;
			view.UpdateИтоговыеПоказатели(entity);
		}

		#region Проверка обновлений в ЕИС
		/// <summary>
		/// Fire-and-forget from Shown: the service call runs on a worker thread, and the awaits
		/// resume on the form's thread. It stops when ЕИС has no version or one not newer than the
		/// form's ВерсияЕИС, so 5 against 5 stops. Any exception is swallowed.
		/// </summary>
		private async void CheckNewVersion()
		{
			var versionTask = Task.Factory.StartNew(() =>
			    entityService.GetEISPurchasePlan223Version(view.РеестровыйНомерПЗ223.Value));

			try
			{
				var lastEisPurchasePlan223Version = await versionTask;
				if (lastEisPurchasePlan223Version != null)
				{
					view.SetEisVersion(lastEisPurchasePlan223Version.ToString());
				}
				view.SetEisVersionLabelBlockVisibility(lastEisPurchasePlan223Version != null);

				if (lastEisPurchasePlan223Version == null || lastEisPurchasePlan223Version <= GetEntityFromUI().ВерсияЕИС)
				{
					return;
				}

				// A plan is fetched only after the version test passes, and the user is asked only
				// if that fetch returned one.
				var plan223 = await GetEisVersionPurchasePlan223();
				if (plan223 == null ||
				    !messageView.Question(string.Format("Обнаружена новая версия плана закупок ({0}). Хотите загрузить ее?",
					    lastEisPurchasePlan223Version)))
				{
					return;
				}

				var изБазы = uiMapper.CreateObjectFromDataSource<ПланЗакупок223>();
				UpdatePurchasePlan223OnView(GetMergedPurchasePlan223(изБазы, plan223));
			}
			catch (Exception)
			{
				//	стараемся явно не выводить ошибку
				//	т.к. это некритическая операция
			}
		}

		/// <summary>
		/// The button stays disabled for the whole fetch and merge and is re-enabled on both the
		/// not-found path and the success path.
		/// </summary>
		private async void View_UpdateVersionClicked(object sender, EventArgs e)
		{
			if (!messageView.Question("Вы уверены, что хотите обновить текущий план закупок данными из ЕИС?"))
			{
				return;
			}

			view.SetUpdateBtnEnabled(false);

			var изЕис = await ProgressForm.Wait(async () => await GetEisVersionPurchasePlan223(), "Грузим план закупок");

			var изБазы = uiMapper.CreateObjectFromDataSource<ПланЗакупок223>();

			if (изЕис == null)
			{
				messageView.Info("План закупок не найден в ЕИС");
				view.SetUpdateBtnEnabled(true);
				return;
			}

			UpdatePurchasePlan223OnView(GetMergedPurchasePlan223(изБазы, изЕис));

			view.SetUpdateBtnEnabled(true);
		}

		/// <summary>
		/// On a merge failure, records the failed stage, shows the message and returns изБазы
		/// unchanged, so the caller refills the form with its own data.
		/// </summary>
		private ПланЗакупок223 GetMergedPurchasePlan223(ПланЗакупок223 изБазы, ПланЗакупок223 изЕис)
		{
			try
			{
				var result = ProgressForm.Wait(() => merger.Merge(изБазы, изЕис), "Обработка плана закупок");
				Statistics.Event(new PurchasePlan223Statistic.Upload()
				{
					Stage = "merge",
					Success = true,
				});
				return result;
			}
			catch (Exception exception)
			{
				Statistics.Event(new PurchasePlan223Statistic.Upload()
				{
					Stage = "merge",
					Success = false,
					ExceptionMsg = exception.Message
				});
				messageView.Error("При загрузке ПЗ223 произошла ошибка. Дополнительная информация: " + Environment.NewLine + exception.Message);

				return изБазы;
			}
		}

		/// <summary>
		/// Runs the lookup on a worker thread and copies the form's Заказчик onto a found plan. The
		/// continuation only records statistics; the original task is returned, so a fault still
		/// reaches whoever awaits it.
		/// </summary>
		private Task<ПланЗакупок223> GetEisVersionPurchasePlan223()
		{
			var task = Task.Factory.StartNew(() =>
			{
				var plan = entityService.GetEISPurchasePlan223(
					view.РеестровыйНомерПЗ223.Value,
					view.ОтчетныйГод.Value,
					view.Заказчик.Value
					);
				if (plan != null)
				{
					plan.Заказчик = view.Заказчик.Value;
				}
				return plan;
			});

			task.ContinueInUiThread(view,
				t =>
				{
					if (t.Status == TaskStatus.Faulted)
					{
						Statistics.Event(new PurchasePlan223Statistic.Upload()
						{
							Stage = "getEisPurchasePlan223",
							Success = false,
							ExceptionMsg = t.Exception.Message
						});
					}
					else
					{
						Statistics.Event(new PurchasePlan223Statistic.Upload()
						{
							Stage = "getEisPurchasePlan223",
							Success = true
						});
					}

				});

			return task;
		}


		/// <summary>
		/// Replaces the form's data with the given plan, then recomputes totals from it and reports
		/// its ВерсияЕИС.
		/// </summary>
		private void UpdatePurchasePlan223OnView(ПланЗакупок223 пг)
		{
			uiMapper.FillDataSource(пг);
			UpdateИтоговыеПоказатели();
			messageView.Info(string.Format("Текущая версия плана закупок: {0}", пг.ВерсияЕИС));
		}
		#endregion
	}
}
