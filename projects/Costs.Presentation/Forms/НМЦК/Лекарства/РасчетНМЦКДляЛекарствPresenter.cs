/*
 * Edits a drug price calculation (НМЦК for medicines) in a grid of rows with a variable number of
 * price columns, and turns it into Excel reports or a new procurement. The constructor wires view
 * events to handlers, and each handler reads the current UI state through GetEntityFromUI or the
 * view's Строки and writes rows back by assigning a whole new list to Строки. The field
 * количествоЦен is shared by every handler that adds rows and must stay in step with the grid
 * columns and with each row's ДопЦены list. Row precision comes from точностьProvider, so rows
 * created anywhere use the digits currently chosen on the form. Report and procurement actions
 * validate first through CheckResult and stop on errors or on a declined warning prompt.
 */
using Costs.ClientApi.Interfaces;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Extensions;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.ServerInteraction;
using Costs.Domain.Services.Interfaces;
using Costs.Domain.Закупки;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.ЗакупкаList;
using Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки;
using Costs.Presentation.Forms.НМЦК.Лекарства.ReportBuilding;
using Costs.Presentation.Forms.НМЦК.Лекарства.Models;
using Costs.Presentation.Forms.НМЦК.Лекарства.ЗакупкаИзНМЦКЛекарства;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.Editors;
using Costs.Statistic;
using static Costs.Statistic.Статистика.НмцкЛпStatistic;
using static Costs.Statistic.StatisticEvents.UIUsage;
using DevExpress.XtraEditors;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls;
using Mirivex.Domain;
using Mirivex.Excel;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Costs.Tools;
using Costs.Tools.CustomizableImportFromExcel;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
	/// <summary>
	/// Base editor for the aggregate; the UI mapper built in the constructor maps the view's
	/// controls to the entity, and uiMapper is used again by the report handlers.
	/// </summary>
	public class РасчетНМЦКДляЛекарствPresenter : AggregateRootEditor<РасчетНМЦКДляЛекарств>
	{
		/// <summary>
		/// Typed reference to the same view passed to the base class, kept for form-specific
		/// members such as Строки and the row list presenter.
		/// </summary>
		private readonly РасчетНМЦКДляЛекарствEditView расчетНмцкView;
		private readonly Func<РасчетСредневзвешеннойЦеныPresenter> расчетСредневзвешеннойЦеныProvider;
		private readonly IЗаказчикService заказчикService;
		/// <summary>
		/// Returns the precision for new rows: the entity set by AfterFillView or by a precision
		/// change, or else a default built from the view's digits-after-point value.
		/// </summary>
		private readonly Func<IТочностьРасчетаНМЦК> точностьProvider;
		private Func<IПоискЛекарственногоПрепаратаВЕИСPresenter> поискЛекарстваВЕИСPresenterProvider;
		private Func<IПоискПредельныхЦенЛекарствPresenter> поискПредельныхЦенЛекарствPresenterProvider;
		/// <summary>
		/// Factory for the commercial-offer price entry; a null factory disables that action in
		/// View_ДобавитьЦеныИзКПClicked.
		/// </summary>
		private Func<СтрокаРасчетаНМЦКДляЛекарств, НМЦКRowEditHandler, int, IRunable> вводЦенИзКПProvider;
		private IПоискПредельныхЦенЛекарствRemoteService limitedCostsRemoteService;
		/// <summary>
		/// Customer last chosen in the weighted-price dialog, reused to seed the next dialog's
		/// filter.
		/// </summary>
		private Заказчик lastUsedзаказчик;
		protected readonly Func<IЗакупкаEditor> закупкаEditorProvider;
		protected readonly IMessageView messageView;
		protected readonly IModuleSettings settings;
		/// <summary>
		/// Factory for the supply search; null hides the supplier search and makes
		/// ViewOnИзЕисClicked do nothing.
		/// </summary>
		private readonly Func<РасчетНМЦКДляЛекарств, СтрокаРасчетаНМЦКДляЛекарств, НМЦКRowEditHandler, int, bool, IRunable> поискПоставокЛпВЕИСProvider;
		private readonly Func<int, Action, ICustomizableImportFromExcelPresenter<СтрокаРасчетаНМЦКДляЛекарств>> загрузкаИзExcelPresenterProvider;
		private readonly Func<IGenericListView<TenderPlanDTO>> genericListViewProvider;
		private readonly Func<Mirivex.Controls.GroupList.ColumnBuilder<TenderPlanDTO>> tenderPlanColumnBuilderProvider;
		private readonly OkeiService okeiService;
		private const string _detailedReportTemplateFileName = @"Отчеты\обоснованиеНмцкДляЛекарствПодробныйОтчет.xlsx";
		private const string _simpleReportTemplateFileName = @"Отчеты\обоснованиеНмцкДляЛекарствКраткийОтчет.xlsx";
		private const string _drugLimitedCoststemplateFileName = @"Отчеты\приложениеСПредельнымиЦенами.xlsx";
		private readonly ЕдиницаИзмеренияЛекарстваНмцкHelper _единицаИзмеренияЛекарстваHelper;
		private readonly IЗакупкаИзНМЦКЛекарстваCreator _закупкаИзНмцкЛекарстваCreator;
		private readonly IОтчетыNpoiService _отчетыNpoiService;
		/// <summary>
		/// Falls back to "Расчет НМЦК" when the name control is invalid or empty.
		/// </summary>
		protected string НазваниеРасчета => расчетНмцкView.Название.IsValid && !расчетНмцкView.Название.Value.IsNullOrEmpty() ? расчетНмцкView.Название.Value : "Расчет НМЦК";
		/// <summary>
		/// Falls back to the current time when the date control is invalid or empty.
		/// </summary>
		protected DateTime ДатаРасчета => расчетНмцкView.ДатаРасчета.IsValid && расчетНмцкView.ДатаРасчета.Value.HasValue ? расчетНмцкView.ДатаРасчета.Value.Value : DateTime.Now;
		/// <summary>
		/// Total price columns in the grid: the three fixed ones plus one per entry of a row's
		/// ДопЦены. With 5 columns each row can hold 2 extra prices.
		/// </summary>
		protected int количествоЦен = 3;
		/// <summary>
		/// Precision source shared with точностьProvider; set from the loaded entity and replaced
		/// whenever the user changes precision.
		/// </summary>
		private IТочностьРасчетаНМЦК _editedТочность;
		protected const int минимальноеКоличествоЦен = 3;

		/// <summary>
		/// Internal constructor; the many factories let each dialog be created fresh per click.
		/// Handlers are attached here, so they fire for the whole life of the view.
		/// </summary>
		internal РасчетНМЦКДляЛекарствPresenter(РасчетНМЦКДляЛекарствEditView view,
			IModuleSettings settings,
			IEntityService<РасчетНМЦКДляЛекарств> entityService,
			Func<IЗакупкаEditor> закупкаEditorProvider,
			IMessageView messageView,
			Func<РасчетНМЦКДляЛекарств,
				СтрокаРасчетаНМЦКДляЛекарств,
				НМЦКRowEditHandler,
				int,
				bool,
				IRunable> поискПоставокЛпВЕИСProvider,
			Func<СтрокаРасчетаНМЦКДляЛекарств, НМЦКRowEditHandler, int, IRunable> вводЦенИзКПProvider,
			Func<IGenericListView<TenderPlanDTO>> genericListViewProvider,
			Func<Mirivex.Controls.GroupList.ColumnBuilder<TenderPlanDTO>> tenderPlanColumnBuilderProvider,
			Func<int, Action, ICustomizableImportFromExcelPresenter<СтрокаРасчетаНМЦКДляЛекарств>> загрузкаИзExcelPresenterProvider,
			Func<РасчетСредневзвешеннойЦеныPresenter> расчетСредневзвешеннойЦеныProvider,
			IЗаказчикService заказчикService,
			Func<IПоискЛекарственногоПрепаратаВЕИСPresenter> поискЛекарстваВЕИСPresenterProvider,
			Func<IПоискПредельныхЦенЛекарствPresenter> поискПредельныхЦенЛекарствPresenterProvider,
			IПоискПредельныхЦенЛекарствRemoteService limitedCostsRemoteService,
			OkeiService okeiService,
			IЗакупкаИзНМЦКЛекарстваCreator закупкаИзНмцкЛекарстваCreator,
			IОтчетыNpoiService отчетыNpoiService)
				: base(view, new РасчетНМЦКДляЛекарствUIMapper(view), entityService)
		{
			расчетНмцкView = view;
			this.okeiService = okeiService;
			_закупкаИзНмцкЛекарстваCreator = закупкаИзНмцкЛекарстваCreator;
			_отчетыNpoiService = отчетыNpoiService;
			_единицаИзмеренияЛекарстваHelper = new ЕдиницаИзмеренияЛекарстваНмцкHelper(okeiService);
			this.закупкаEditorProvider = закупкаEditorProvider;
			this.messageView = messageView;
			this.genericListViewProvider = genericListViewProvider;
			this.tenderPlanColumnBuilderProvider = tenderPlanColumnBuilderProvider;
			this.поискПоставокЛпВЕИСProvider = поискПоставокЛпВЕИСProvider;
			this.загрузкаИзExcelPresenterProvider = загрузкаИзExcelPresenterProvider;
			this.settings = settings;
			this.limitedCostsRemoteService = limitedCostsRemoteService;
			this.расчетСредневзвешеннойЦеныProvider = расчетСредневзвешеннойЦеныProvider;
			this.заказчикService = заказчикService;
			this.поискЛекарстваВЕИСPresenterProvider = поискЛекарстваВЕИСPresenterProvider;
			this.поискПредельныхЦенЛекарствPresenterProvider = поискПредельныхЦенЛекарствPresenterProvider;
			this.вводЦенИзКПProvider = вводЦенИзКПProvider;
			// The lambda reads _editedТочность on every call rather than once, so later precision
			// changes reach rows created afterwards.
			точностьProvider = () => _editedТочность ?? new DefaultТочностьРасчетаНМЦК(view.ЗнаковПослеЗапятойВЦене.Value);
			view.СоздатьИзвещениеButtonClicked += OnСоздатьИзвещениеButtonClicked;
			view.ЗагрузкаИзExcelButtonClicked += OnЗагрузкаИзExcelButtonClicked;
			view.ИзЕисClicked += ViewOnИзЕисClicked;
			view.ДобавитьСтолбецЦеныClicked += (s, a) => ДобавитьСтолбец();
			view.УдалитьПоследнийСтолбецClicked += (s, a) => УдалитьПоследнийСтолбец();
			view.ДобавитьСредневзвешеннуюЦенуClicked += OnДобавитьСредневзвешеннуюЦенуClicked;
			view.ДобавитьЦеныИзКПClicked += View_ДобавитьЦеныИзКПClicked;
			view.РеестрПредельныхОтпускныхЦенClicked += OnРеестрПредельныхОтпускныхЦенClicked;
			view.ДобавитьСтрокуРасчетаClicked += View_ДобавитьСтрокуРасчетаClicked;
			view.ДобавитьСтрокуРасчетаВручнуюClicked += ViewOnДобавитьСтрокуРасчетаВручнуюClicked;
			view.FocusedRowChanged += OnFocusedRowChanged;
			view.GridCellValueChanged += View_GridCellValueChanged;
			view.КраткийОтчетClicked += OnView_КраткийОтчетClicked;
			view.ПодробныйОтчетClicked += OnView_ПодробныйОтчетClicked;
			view.ПриложениеСПредельнымиЦенамиClicked += OnView_ПриложениеСПредельнымиЦенамиClicked;
			view.ДатаРасчета.ValueChanged += View_SetButtonsVisibilityFromDate;
			view.Shown += View_Shown;
			// Full mode, which offers procurement creation, is enabled only when a procurement
			// editor factory was supplied.
			view.FullMode(закупкаEditorProvider != null);
			if (поискПоставокЛпВЕИСProvider == null)
				view.SetVisibleПоискПоставщиков(false);
		}

		/// <summary>
		/// The entity itself implements the precision interface, so after loading it becomes the
		/// precision source for new rows.
		/// </summary>
		protected override void AfterFillView(РасчетНМЦКДляЛекарств entity)
		{
			_editedТочность = entity;
		}

		/// <summary>
		/// Defaults an empty calculation date to today when the form appears; an existing date is
		/// kept.
		/// </summary>
		private void View_Shown(object sender, EventArgs e)
		{
			if (!расчетНмцкView.ДатаРасчета.Value.HasValue)
				расчетНмцкView.ДатаРасчета.Value = DateTime.Today;
		}

		/// <summary>
		/// Runs on every date change and re-applies the extra-button visibility.
		/// </summary>
		private void View_SetButtonsVisibilityFromDate(object sender, EventArgs e)
		{
			НастроитьВидимостьДопКнопок();
		}

		/// <summary>
		/// Subscribes to precision changes only after base.OnViewShown, then pushes the current
		/// precision into every loaded row so existing rows round the same way as new ones.
		/// </summary>
		protected override void OnViewShown()
		{
			расчетНмцкView.СформироватьИзвещениеVisible(settings.ИспользуемыйЗакон == Закон.ФЗ_44 || settings.ИспользуемыйЗакон == Закон.ФЗ_94);
			base.OnViewShown();
			расчетНмцкView.ТочностьChanged += View_ТочностьChanged;
			if (расчетНмцкView.Строки.IsValid)
			{
				foreach (var строкаРасчета in расчетНмцкView.Строки.Value)
				{
					строкаРасчета.SetТочность(точностьProvider());
				}
			}
			НастроитьВидимостьДопКнопок();

			УстановитьДоступностьУдаленияСтолбца();
		}

		/// <summary>
		/// Makes the create-notice button visible.
		/// </summary>
		private void НастроитьВидимостьДопКнопок()
		{
			расчетНмцкView.СформироватьИзвещениеVisible(true);
		}

		/// <summary>
		/// Rebuilds the entity from the UI, makes it the precision source, stores the new digit
		/// count in it and swaps it into the editor without refilling the view. The grid is then
		/// redrawn under a progress form.
		/// </summary>
		private void View_ТочностьChanged(object sender, EventArgs e)
		{
			var entity = GetEntityFromUI();
			_editedТочность = entity;
			entity.ЗнаковПослеЗапятойВЦене = расчетНмцкView.ЗнаковПослеЗапятойВЦене.Value;
			ReplaceInstance(entity, false);
			расчетНмцкView.UpdateТочность();
			ProgressForm.Wait(() => расчетНмцкView.RefreshData());
		}

		/// <summary>
		/// Widens the grid before editing starts so every loaded extra price has a column. Example:
		/// rows with 0, 2 and 1 extra prices give maxCount 2, so ДобавитьСтолбец runs twice and
		/// количествоЦен goes from 3 to 5. Null or empty row lists add nothing.
		/// </summary>
		protected override void OnBeforeEditorStart(РасчетНМЦКДляЛекарств entity)
		{
			if (entity?.Строки != null && entity.Строки.Any())
			{
				int maxCount = entity.Строки.Max(x => x.ДопЦены.Count);
				for (var i = 0; i < maxCount; i++)
				{
					ДобавитьСтолбец();
				}
			}
		}

		/// <summary>
		/// Column removal is allowed only above the minimum of three columns.
		/// </summary>
		private void УстановитьДоступностьУдаленияСтолбца()
		{
			расчетНмцкView.SetDeleteColumnEnabled(количествоЦен > минимальноеКоличествоЦен);
		}

		/// <summary>
		/// Appends an empty row that belongs to the current UI entity, with the next Order, and
		/// focuses it. The list is replaced rather than modified so the view sees a new value.
		/// </summary>
		private void ViewOnДобавитьСтрокуРасчетаВручнуюClicked(object sender, EventArgs eventArgs)
		{
			расчетНмцкView.Строки.Value =
				расчетНмцкView.Строки.Value.Concat(new List<СтрокаРасчетаНМЦКДляЛекарств>
					{
						new СтрокаРасчетаНМЦКДляЛекарств(GetEntityFromUI(), точностьProvider()) { Order = GetNextOrder() }
					}).ToList();
			SelectLastRow();
		}

		/// <summary>
		/// Uses the row list presenter's next Order, or 1 when it has none, for example on an empty
		/// grid.
		/// </summary>
		private int GetNextOrder()
		{
			return расчетНмцкView.нМЦКДляЛекарствRowEditableObjectListPresenter.GetNextOrder() ?? 1;
		}

		/// <summary>
		/// Focuses the last row; does nothing when the rows control is invalid.
		/// </summary>
		private void SelectLastRow()
		{
			if (расчетНмцкView.Строки.IsValid)
				расчетНмцкView.SetFocusedRow(расчетНмцкView.Строки.Value.Count - 1);
		}

		/// <summary>
		/// Reacts to grid edits by column caption, compared in lower case. Editing the drug name,
		/// dosage, form or the vital-drug flag of a row that carries an МНН code blanks the row
		/// code and all МНН and trade-name codes, so the row no longer claims to match a catalog
		/// drug. Editing the limit price recomputes the wholesale markup, or sets it to null when
		/// the limit price is removed.
		/// </summary>
		private void View_GridCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			var item = расчетНмцкView.нМЦКДляЛекарствRowEditableObjectListPresenter.GetSelectedRow();

			switch (e.Column.Caption.ToLower())
			{
				case "мнн":
				case "дозировка":
				case "лек. форма":
				case "жнвлп":
				{
					if (!string.IsNullOrEmpty(item?.ЛекарственныйПрепарат?.КодМНН))
					{
						расчетНмцкView.нМЦКДляЛекарствRowEditableObjectListPresenter.UpdateSelectedRow(x => x.Код = "");
						расчетНмцкView.нМЦКДляЛекарствRowEditableObjectListPresenter.UpdateSelectedRow(x =>
							x.ЛекарственныйПрепарат.КодМНН = "");
						расчетНмцкView.нМЦКДляЛекарствRowEditableObjectListPresenter.UpdateSelectedRow(x =>
							x.ЛекарственныйПрепарат.ВнешнийКодМНН = "");
						расчетНмцкView.нМЦКДляЛекарствRowEditableObjectListPresenter.UpdateSelectedRow(x =>
							x.ЛекарственныйПрепарат.КодТН = "");
						расчетНмцкView.нМЦКДляЛекарствRowEditableObjectListPresenter.UpdateSelectedRow(x =>
							x.ЛекарственныйПрепарат.ВнешнийКодТН = "");
					}
					break;
				}
				case "предельная цена":
					расчетНмцкView.нМЦКДляЛекарствRowEditableObjectListPresenter.UpdateSelectedRow(x =>
						x.ОптоваяНадбавка = item.ПредельнаяЦена != null
							? GetОптоваяНадбавка(item.ПредельнаяЦена.РассчитаннаяЦенаЗаЕдиницу)
							: null);
					break;
			}
		}

		/// <summary>
		/// Computes the markup for the price under every customer and returns it only when all
		/// customers give one value. Example: 10, 10 and 10 give 10, while 10 and 12 give null. No
		/// customers also gives null.
		/// </summary>
		private decimal? GetОптоваяНадбавка(decimal предельнаяЦена)
		{
			var result = заказчикService.GetAll().Select(заказчик => ОптоваяНадбавкаHelper.GetОптоваяНадбавка(заказчик,
					предельнаяЦена)).Distinct().ToList();

            return result.Count == 1 ? result[0] : (decimal?) null;
		}

		/// <summary>
		/// Returns false on errors after showing them and a message. On warnings alone it shows
		/// them and asks whether to continue. Otherwise it returns true.
		/// </summary>
		private bool CheckResult(ValidationFailsResult validationResult)
		{
			if (validationResult.HasErrors())
			{
				GlobalFormObjects.ShowErrors(validationResult.ToValidationResult());
				messageView.Error("Исправьте ошибки и попробуйте снова", "Обнаружены ошибки");
				return false;
			}

			if (validationResult.HasWarnings())
			{
				GlobalFormObjects.ShowErrors(validationResult.ToValidationResult());
				return messageView.Question("Вы хотите проигнорировать предупреждения и продолжить?", "Предупреждения", true);
			}

			return true;
		}

		/// <summary>
		/// Validation before creating a procurement: it stops at once if the bound data is invalid,
		/// otherwise it requires a name and at least one row and collects every row's own errors.
		/// </summary>
		private ValidationFailsResult ValidateForm()
		{
			var validationResult = new ValidationFailsResult();
			var расчетНмцкДляЛекарств = GetEntityFromUI();

			if (!IsDataSourceValid())
			{
				ShowUserValidationResult();
				validationResult.AddEntityError(расчетНмцкДляЛекарств, "В форме расчета содержатся ошибки");
				return validationResult;
			}

			if (расчетНмцкДляЛекарств.Название.IsNullOrEmpty())
			{
				validationResult.AddEntityError(расчетНмцкДляЛекарств, "Необходимо заполнить поле \"Название\"");
			}
			if (!расчетНмцкДляЛекарств.Строки.Any())
			{
				validationResult.AddEntityError(расчетНмцкДляЛекарств, "Необходимо задать хотя бы одну позицию");
			}

			foreach (var row in расчетНмцкДляЛекарств.Строки)
				{
					validationResult.AddFromAnotherValidationResult(расчетНмцкДляЛекарств, ValidateRowForIntegration(row));
				}
			return validationResult;
		}

		/// <summary>
		/// Same as ValidateForm but without the name requirement; used before every report export.
		/// </summary>
		private ValidationFailsResult ValidateToReport()
		{
			var validationResult = new ValidationFailsResult();
			var расчетНмцкДляЛекарств = GetEntityFromUI();

			if (!IsDataSourceValid())
			{
				ShowUserValidationResult();
				validationResult.AddEntityError(расчетНмцкДляЛекарств, "В форме расчета содержатся ошибки");
				return validationResult;
			}

			if (!расчетНмцкДляЛекарств.Строки.Any())
			{
				validationResult.AddEntityError(расчетНмцкДляЛекарств, "Необходимо задать хотя бы одну позицию");
			}

			foreach (var row in расчетНмцкДляЛекарств.Строки)
			{
				validationResult.AddFromAnotherValidationResult(расчетНмцкДляЛекарств, ValidateRowForIntegration(row));
			}
			return validationResult;
		}

		/// <summary>
		/// Wraps the row's own Validate result in a new ValidationResult.
		/// </summary>
		protected ValidationResult ValidateRowBase(СтрокаРасчетаНМЦКДляЛекарств row)
		{
			var result = new ValidationResult();
			result.AddFromAnotherValidationResult(row.Validate());
			return result;
		}

		/// <summary>
		/// Virtual hook: derived presenters can add row checks; here it only runs the base row
		/// validation.
		/// </summary>
		protected virtual ValidationResult ValidateRowForIntegration(СтрокаРасчетаНМЦКДляЛекарств row)
		{
			return ValidateRowBase(row);
		}

		/// <summary>
		/// The import dialog receives the current column count and ДобавитьСтолбец, so it can widen
		/// the grid itself. A null result means cancel. Orders 1..n are assigned only when no
		/// imported row has one, so partly numbered imports keep their values. The imported rows
		/// replace the existing ones.
		/// </summary>
		private void OnЗагрузкаИзExcelButtonClicked(object sender, EventArgs e)
		{
			var offers = загрузкаИзExcelPresenterProvider(количествоЦен, ДобавитьСтолбец).Run();
			if (offers == null)
				return;
			if (offers.All(x => !x.Order.HasValue))
				for (var i = 0; i < offers.Count; i++)
					offers[i].Order = i + 1;

			for (var i = 0; i < offers.Count; i++)
				offers[i]?.SetТочность(точностьProvider());

			расчетНмцкView.Строки.Value = offers;
		}

		/// <summary>
		/// Opens commercial-offer entry for the selected row; the dialog returns its rows through
		/// AddRowFromПоискПоставщиков.
		/// </summary>
		private void View_ДобавитьЦеныИзКПClicked(object sender, EventArgs e)
		{
			if (вводЦенИзКПProvider == null)
				return;
			var row = расчетНмцкView.GetSelectedRow();
			вводЦенИзКПProvider(row, AddRowFromПоискПоставщиков, количествоЦен).Run();
		}

		/// <summary>
		/// Callback for the search and price-entry dialogs. When it replaces an existing row, a
		/// missing weighted price or quantity is taken from the old row, and the old unit wins when
		/// set. новаяСтрока is read without a null check, so it must not be null.
		/// </summary>
		protected void AddRowFromПоискПоставщиков(СтрокаРасчетаНМЦКДляЛекарств стараяСтрока,
			СтрокаРасчетаНМЦКДляЛекарств новаяСтрока)
		{
			if (стараяСтрока != null && новаяСтрока != null)
			{
				новаяСтрока.СредневзвешеннаяЦена = новаяСтрока.СредневзвешеннаяЦена ?? стараяСтрока.СредневзвешеннаяЦена;
				новаяСтрока.Количество = новаяСтрока.Количество ?? стараяСтрока.Количество;
				новаяСтрока.ЕдиницаИзмерения = стараяСтрока.ЕдиницаИзмерения ?? новаяСтрока.ЕдиницаИзмерения;
			}

			var всеСтроки = расчетНмцкView.Строки.IsValid
				? расчетНмцкView.Строки.Value.ToList()
				: new List<СтрокаРасчетаНМЦКДляЛекарств>();

			//Увеличиваем количество столбцов, до количества цен в последней строке
			while (количествоЦен < (новаяСтрока.ДопЦены.Count + минимальноеКоличествоЦен))
			{
				ДобавитьСтолбец();
			}

			//Удаление строки, если она уже была в списке
			var найденаяСтрока = всеСтроки.TryFindIndex(x => x.Equals(стараяСтрока));

			//Оставляем наименование, если оно заполнено
			if (найденаяСтрока.HasValue)
			{
				// The old row's non-empty name overrides the name from the dialog before the old
				// row is removed.
				var однаИзСтрок = всеСтроки[найденаяСтрока.Value];
				if (!однаИзСтрок.НаименованиеТРУ.IsNullOrEmpty())
				{
					новаяСтрока.НаименованиеТРУ = однаИзСтрок.НаименованиеТРУ;
				}
				всеСтроки.RemoveAt(найденаяСтрока.Value);
			}

			// A replacement row keeps the Order of the row it replaces. A brand-new row takes the
			// highest Order among the existing rows + 1, or 1 when no row has an Order or the list
			// is empty.
			новаяСтрока.Order = стараяСтрока != null
				? стараяСтрока.Order
				: (Maybe.WithEnumerable(всеСтроки).Select(y => y?.Order)
					  .Concat(((int?) null).AsEnumerable()).Max() + 1) ??
				  1;

			// Inserting at the found index keeps a replaced row in its grid position; a row with
			// no match goes to the end.
			if (найденаяСтрока.HasValue)
			{
				всеСтроки.Insert(найденаяСтрока.Value, новаяСтрока);
			}
			else
			{
				всеСтроки.Add(новаяСтрока);
			}

			расчетНмцкView.Строки.Value = всеСтроки;
		}

		/// <summary>
		/// Drugs picked in the catalog search become new rows with consecutive Order values
		/// starting at GetNextOrder. An empty or cancelled selection changes nothing and sends no
		/// statistics.
		/// </summary>
		private void View_ДобавитьСтрокуРасчетаClicked(object sender, EventArgs e)
		{
			var lpdtos = поискЛекарстваВЕИСPresenterProvider().RunDialog(true, false);
			if (!Maybe.WithEnumerable(lpdtos).Any())
				return;

			Statistics.Event(new DrugSearched
			{
				CallingForm = CallingForm.расчетНМЦКДляЛП,
				ТорговоеНаименованиеVisible = lpdtos?.Any(x => !string.IsNullOrEmpty(x.ТорговоеНаименование)) == true
			});

			var rows = new List<СтрокаРасчетаНМЦКДляЛекарств>(расчетНмцкView.Строки.Value);
			var startOrder = GetNextOrder();
			foreach (var lpdto in lpdtos)
				AddЛекарство(rows, ref startOrder, lpdto);

			расчетНмцкView.Строки.Value = rows;
			SelectLastRow();
		}

		/// <summary>
		/// Builds one row from a catalog drug and advances startOrder through ref, so the caller's
		/// next drug gets the following number. The unit is the catalog unit with the same ОКЕИ
		/// code as the drug's consumer unit, or null if none matches.
		/// </summary>
		private void AddЛекарство(List<СтрокаРасчетаНМЦКДляЛекарств> rows, ref int startOrder,
			ЛекарственныйПрепаратDto lpdto)
		{
			var row = new СтрокаРасчетаНМЦКДляЛекарств(GetEntityFromUI(), точностьProvider())
			{
				ЛекарственныйПрепарат = new ЛекарственныйПрепаратНмцкЛп(lpdto),
				НаименованиеТРУ = lpdto.НаименованиеМНН,
				ЕдиницаИзмерения = okeiService.GetЕдиницаИзмеренияList().FirstOrDefault(x => lpdto.ПотребительскаяЕдиницаИзмерения?.КодОКЕИ == x.КодОКЕИ),

				Order = startOrder++,
				ЯвляетсяЖНВЛП = lpdto.ЯвляетсяЖНВЛП
			};
			// The row code is set from the МНН code after the initializer.
			row.SetКод(lpdto.КодМНН);
			rows.Add(row);
		}

		/// <summary>
		/// Starts the supply search for the selected row, passing the whole calculation and the
		/// column count; results come back through AddRowFromПоискПоставщиков.
		/// </summary>
		private void ViewOnИзЕисClicked(object sender, EventArgs eventArgs)
		{
			if (поискПоставокЛпВЕИСProvider == null)
				return;
			var row = расчетНмцкView.GetSelectedRow();
			поискПоставокЛпВЕИСProvider(GetEntityFromUI(), row, AddRowFromПоискПоставщиков, количествоЦен, true).Run();
		}

		/// <summary>
		/// Validates for reporting and saves the already built report only when CheckResult allows
		/// it.
		/// </summary>
		protected void ExportToExcel(ОбычныйОтчет report, string templateFileName)
		{
			var validationResult = ValidateToReport();

			if (!CheckResult(validationResult))
				return;

			_отчетыNpoiService.СохранитьОтчетВExcel(report, templateFileName);
		}

		/// <summary>
		/// Builds the short report; the price counts and column indexes are passed as given to the
		/// column inserter. The report is built from the mapped entity and the current rows before
		/// validation runs in ExportToExcel.
		/// </summary>
		private void OnView_КраткийОтчетClicked(object sender, EventArgs e)
		{
			var requiredNumberOfPrices = 8;
			var minimumNumberOfPrices = 10;

			var остальныеКолонкиПоДополнительнымЦенам = new[]
			{
				5,
				7,
				12,
				13
			};
			var columnInserter = new НМЦКЛекарстваReportColumnInserter(
				requiredNumberOfPrices,
				minimumNumberOfPrices,
				остальныеКолонкиПоДополнительнымЦенам);

			var rpcs = uiMapper.CreateObjectFromDataSource<РасчетНМЦКДляЛекарств>();

			ОбычныйОтчет report = new ОбоснованиеНМЦКДляЛекарствSimpleReportBuilder(
				rpcs,
				ДатаРасчета,
				расчетНмцкView.Название.IsValid ? расчетНмцкView.Название.Value : null,
				расчетНмцкView.Описание.Value,
				расчетНмцкView.Строки.Value,
				columnInserter,
				rpcs.ВидРасчетаДляЛП,
				okeiService).BuildReport();


			ExportToExcel(report, _simpleReportTemplateFileName);

			Statistics.Event(new SimpleCalculationNMCKForDrugsReport
			{
				NmckType = rpcs.ВидИПорядокРасчета
			});
		}

		/// <summary>
		/// Same flow as the short report, with the detailed builder and template and no column
		/// inserter.
		/// </summary>
		private void OnView_ПодробныйОтчетClicked(object sender, EventArgs e)
		{
			var rpcs = uiMapper.CreateObjectFromDataSource<РасчетНМЦКДляЛекарств>();

			ОбычныйОтчет report = new ОбоснованиеНМЦКДляЛекарствDetailedReportBuilder(
				rpcs,
				ДатаРасчета,
				расчетНмцкView.Название.IsValid ? расчетНмцкView.Название.Value : null,
				расчетНмцкView.Описание.Value,
				расчетНмцкView.Строки.Value,
				rpcs.ВидРасчетаДляЛП,
				okeiService).BuildReport();

			ExportToExcel(report, _detailedReportTemplateFileName);

			Statistics.Event(new DetailedCalculationNMCKForDrugsReport
			{
				NmckType = rpcs.ВидИПорядокРасчета
			});
		}

		/// <summary>
		/// Makes one sheet per vital-drug row, calling the remote limit-price search once per row.
		/// Parameters saved with an earlier limit-price lookup are reused, with МНН filled from the
		/// row name when blank. Otherwise defaults are filled from the row: name, drug form and
		/// dosage, which is set only when positive and printed with up to five decimals, so 10
		/// gives "10" and 0.25 gives "0.25" in the current culture.
		/// </summary>
		private List<DrugLimitedCostsSheet> GetDrugLimitedCostsSheets(IEnumerable<СтрокаРасчетаНМЦКДляЛекарств> нмцкДляЖНВЛПЛекарств)
		{
			var sheets = new List<DrugLimitedCostsSheet>();
			foreach (var лп in нмцкДляЖНВЛПЛекарств)
			{
				var лекарственныйПрепарат = лп.ЛекарственныйПрепарат;
				var args = ПоискПредельныхЦенЛекарствArgs.Default();

				if (лп.ПредельнаяЦена?.ПараметрыПриПоиске != null)
				{
					args = лп.ПредельнаяЦена.ПараметрыПриПоиске;
					if (string.IsNullOrWhiteSpace(args.MNN))
					{
						args.MNN = лп.НаименованиеТРУ;
					}
				}
				else
				{
					args.MNN = лп.НаименованиеТРУ;

					if (лекарственныйПрепарат.ЗначениеДозировки > 0)
						args.Dosage = лекарственныйПрепарат.ЗначениеДозировки.ToString("0.#####", CultureInfo.CurrentCulture);

					args.DrugForm = лекарственныйПрепарат.ЛекарственнаяФорма;
				}

				var sheet = new DrugLimitedCostsSheet(лп.НаименованиеТРУ,
					лекарственныйПрепарат.ПолнаяФормаДозировки,
					limitedCostsRemoteService.Search(args));
				sheets.Add(sheet);
			}

			return sheets;
		}

		/// <summary>
		/// Builds the limit-price appendix for rows flagged as vital drugs and shows a notice when
		/// there are none. The remote searches run before validation; only building and saving the
		/// report is deferred.
		/// </summary>
		private void OnView_ПриложениеСПредельнымиЦенамиClicked(object sender, EventArgs e)
		{
			var лпИзКодировкиПоз = расчетНмцкView.Строки.Value
				.Where(item => item.ЯвляетсяЖНВЛП.GetValueOrDefault());
			if (!лпИзКодировкиПоз.Any())
			{
				XtraMessageBox.Show("Среди выбранных лекарственных препаратов нет ЖНВЛП", "Обратите внимание", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			var rpcs = uiMapper.CreateObjectFromDataSource<РасчетНМЦКДляЛекарств>();
			// Prices in the appendix are truncated, not rounded, to the calculation's digits after
			// the point.
			Func<decimal, decimal?> truncFunc = (x => x.Truncate(rpcs.ЗнаковПослеЗапятойВЦене));

			var название = расчетНмцкView.Название.IsValid ? расчетНмцкView.Название.Value : "Расчет НМЦК";
			var сответствующиеЦеныЛПCollection = GetDrugLimitedCostsSheets(лпИзКодировкиПоз);

			// The name used falls back to the first drug's name and then to the default; it is
			// then cleaned of invalid file-name characters and cut to 50 characters.
			string название1 = null;
			if (!string.IsNullOrEmpty(название))
				название1 = название;
			else if (сответствующиеЦеныЛПCollection.Any())
				название1 = сответствующиеЦеныЛПCollection.First().DrugName;

			if (string.IsNullOrEmpty(название1))
				название1 = "Расчет НМЦК";

			название1 = DirectoryAndFileUtilities.ReplaceInvalidFileNameSymbols(название1).TrimLength(50);

			// Any kind other than primary is labelled as repeated.
			var типРасчета = rpcs.ВидРасчетаДляЛП == ВидРасчетаНмцкДляЛП.Первичный ? "первичный" : "повторный";
			var outputнумер = название1 + " - " + типРасчета + " (предельные цены)";

			ExportToExcel(
				() => new DrugsLimitedCostsReportBuilder(
					rpcs,
					сответствующиеЦеныЛПCollection,
					название,
					rpcs.ВидРасчетаДляЛП,
					truncFunc,
					название1).BuildReport(),
				_drugLimitedCoststemplateFileName,
				outputнумер);
			Statistics.Event("Tools", "LimitedCostsForDrugsReport");
		}

		/// <summary>
		/// Overload that validates first and lets the service build the report from the delegate
		/// only after validation passes.
		/// </summary>
		protected void ExportToExcel(Func<ОбычныйОтчет> namedReport, string templateFileName, string outputFileNameWithoutExtension)
		{
			var validationResult = ValidateToReport();

			if (!CheckResult(validationResult))
				return;

			_отчетыNpoiService.СформироватьИСохранитьОтчетВExcel(namedReport, templateFileName);
		}

		/// <summary>
		/// Opens the limit-price registry dialog for the selected row. On a result the active cell
		/// editor is closed before the row is updated, then the limit price and the markup computed
		/// from the contract limit price are written.
		/// </summary>
		private void OnРеестрПредельныхОтпускныхЦенClicked(object sender, EventArgs ea)
		{
			var строка = расчетНмцкView.нМЦКДляЛекарствRowEditableObjectListPresenter.GetSelectedRow();
			if (строка == null)
				return;

			var предельнаяЦена = поискПредельныхЦенЛекарствPresenterProvider().RunDialog(строка);
			if (предельнаяЦена == null)
				return;

			расчетНмцкView.CloseEditor();

			расчетНмцкView.нМЦКДляЛекарствRowEditableObjectListPresenter.UpdateSelectedRow(x =>
				x.ПредельнаяЦена = предельнаяЦена);

			var оптоваяНадбавка = GetОптоваяНадбавка(предельнаяЦена.ПредельнаяЦенаИзКонтракта);
			расчетНмцкView.нМЦКДляЛекарствRowEditableObjectListPresenter.UpdateSelectedRow(x =>
				x.ОптоваяНадбавка = оптоваяНадбавка);
		}

		/// <summary>
		/// Creates a procurement from the calculation after full validation. User cancellation
		/// returns silently, a failure to attach the justification file shows an error, and any
		/// other result opens the created procurement.
		/// </summary>
		private void OnСоздатьИзвещениеButtonClicked(object sender, EventArgs e)
		{
			if (закупкаEditorProvider == null)
				return;

			var validationResult = ValidateForm();

			if (!CheckResult(validationResult))
				return;

			var result = _закупкаИзНмцкЛекарстваCreator.CreateЗакупку();
			if(result.Item2 == РезультатСозданияЗакупки.ОтмененоПользователем)
				return;

			if(result.Item2 == РезультатСозданияЗакупки.НеСозданаИзЗаОшибкиОбоснования)
			{
				messageView.Error("Не удалось загрузить файл обоснования НМЦК. Повторите создание закупки.");
				return;
			}

			ОткрытьЗакупкуНаРедактирование(result.Item1);
		}

		/// <summary>
		/// The cast assumes the factory returns a ЗакупкаEditor; it is needed only to apply the
		/// direct-contract filter.
		/// </summary>
		private void ОткрытьЗакупкуНаРедактирование(Закупка закупка)
		{
			var editor = закупкаEditorProvider();

			if (ЕдинственныйПоставщикHelper.IsПрямойДоговор(закупка))
				((ЗакупкаEditor)editor).SetFilter(PredefinedЗакупкаDtoFilter.ПрямыеДоговоры);
			editor.StartEdit(закупка);
		}

		/// <summary>
		/// The weighted-price button is enabled only while a row is selected.
		/// </summary>
		private void OnFocusedRowChanged(object sender, EventArgs args)
		{
			расчетНмцкView.SetEnabledДобавитьСредневзвешеннуюЦену(расчетНмцкView.GetSelectedRow() != null);
		}

		/// <summary>
		/// Opens the weighted-price calculation seeded with the selected row's name and the last
		/// customer. The chosen customer is remembered even if the dialog returns no price.
		/// </summary>
		private void OnДобавитьСредневзвешеннуюЦенуClicked(object sender, EventArgs e)
		{
			var row = расчетНмцкView.GetSelectedRow();

			var filterModel = new СпецификацииРасчетаНМЦКFilterEditModel
			{
				Name = Maybe.With(row, x => x.НаименованиеТРУ),
				Заказчик = lastUsedзаказчик
			};
			var presenter = расчетСредневзвешеннойЦеныProvider();
			var price = presenter.Run(filterModel);
			lastUsedзаказчик = presenter.Заказчик;
			if (price == null)
				return;

			расчетНмцкView.UpdateSelectedRow(x => x.СредневзвешеннаяЦена = price);
		}

		/// <summary>
		/// Adds one price column: the rows are taken off the grid, the next column index is bound,
		/// and the same rows are put back. Example: at 3 columns this binds column 4.
		/// </summary>
		protected void ДобавитьСтолбец()
		{
			ICollection<СтрокаРасчетаНМЦКДляЛекарств> строки = new List<СтрокаРасчетаНМЦКДляЛекарств>();
			if (расчетНмцкView.Строки.IsValid)
			{
				строки = расчетНмцкView.Строки.Value;
				расчетНмцкView.Строки.Value = new List<СтрокаРасчетаНМЦКДляЛекарств>();
			}

			расчетНмцкView.нМЦКДляЛекарствRowEditableObjectListPresenter.AdditionalBinding(++количествоЦен);

			расчетНмцкView.Строки.Value = строки;

			УстановитьДоступностьУдаленияСтолбца();
		}

		/// <summary>
		/// Removes the last price column, never going below three. Each row loses ДопЦены at index
		/// количествоЦен - 4, which is its last entry: at 5 columns, index 1 of 2. The column is
		/// unbound at the old count before it is decremented.
		/// </summary>
		private void УдалитьПоследнийСтолбец()
		{
			if (количествоЦен <= минимальноеКоличествоЦен)
				return;

			ICollection<СтрокаРасчетаНМЦКДляЛекарств> строки = new List<СтрокаРасчетаНМЦКДляЛекарств>();
			if (расчетНмцкView.Строки.IsValid)
			{
				строки = расчетНмцкView.Строки.Value;
				foreach (var строка in строки)
				{
					строка.ДопЦены.RemoveAt(количествоЦен - минимальноеКоличествоЦен - 1);
				}
				расчетНмцкView.Строки.Value = new List<СтрокаРасчетаНМЦКДляЛекарств>();
			}

			расчетНмцкView.нМЦКДляЛекарствRowEditableObjectListPresenter.UnbindCollectionElement(количествоЦен--);

			расчетНмцкView.Строки.Value = строки;

			УстановитьДоступностьУдаленияСтолбца();
		}
	}
}
