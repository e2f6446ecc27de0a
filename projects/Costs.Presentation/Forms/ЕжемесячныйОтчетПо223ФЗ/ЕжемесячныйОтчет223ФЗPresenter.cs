/*
 * Drives a monthly procurement report screen by reacting to view events and pushing computed data
 * back to the view. The constructor subscribes to the view's events. Run shows the tab and
 * performs the first computation. UpdateParams validates the customer and month, computes section
 * 2 through the service, then reloads the section 3 grid. The computed section 2 result is cached
 * in _раздел2 and read by the breakdown click handlers. Excel export fetches section 3 and the
 * cumulative section 4 rows, recalculates section 2, and hands everything to a reporter through
 * the NPOI service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Presentation.Forms.Отчеты.ЕжемесячныйОтчет223ФЗ.Reporting;
using Costs.Presentation.Presenters.Editors;
using DevExpress.XtraEditors;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Excel;
using Mirivex.Helpers;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Costs.Presentation.Forms.Отчеты.ЕжемесячныйОтчет223ФЗ;

namespace Costs.Presentation.Forms.ЕжемесячныйОтчетПо223ФЗ
{
	public class ЕжемесячныйОтчет223ФЗPresenter : IRunable
    {
	    private readonly IЕжемесяныйОтчет223ФЗView _view;
        private readonly IЕжемесячныйОтчет223ФЗService _ежемесячныйОтчет223ФзService;
        private readonly Func<IЗакупкаEditor> _закупкаEditorProvider;
        private readonly ILog _logger;
        private readonly Domain.ReadonlyСправочники.ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаService;
	    private readonly IОтчетыNpoiService _отчетыNpoiService;
        private ЕжемесячныйОтчет223ФЗРаздел2 _раздел2;
        /// <summary>
        /// Starts true so that value changes raised before Run finishes, including ResetToDefault
        /// on the month, do not trigger a computation; Run clears it and then computes once.
        /// </summary>
        private bool _suspendUpdates = true;

        public ЕжемесячныйОтчет223ФЗPresenter(
            IЕжемесяныйОтчет223ФЗView view,
            IЕжемесячныйОтчет223ФЗService ежемесячныйОтчет223ФзService,
            Func<IЗакупкаEditor> закупкаEditorProvider,
            ILog logger,
            ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService,
            IОтчетыNpoiService отчетыNpoiService
            )
		{
		    _view = view;
            _ежемесячныйОтчет223ФзService = ежемесячныйОтчет223ФзService;
            _закупкаEditorProvider = закупкаEditorProvider;
            _logger = logger;
	        // Customer, month, mode and the section 2/3 refresh button all go through
	        // UpdateParams, so they share its suspension check and validation.
	        _view.Заказчик.ValueChanged += (s, a) => UpdateParams();
            _view.Месяц.ValueChanged += (s, a) => UpdateParams();
            _view.Режим223Changed += (s, a) => UpdateParams();
		    _view.ОбновитьРаздел2ИРаздел3Clicked += (s, a) => UpdateParams();
		    // Reloads only the section 3 grid; the cached section 2 and its sums are left as they
		    // are.
		    _view.OnRefreshРаздел3Clicked+= async (s, a) => await RefreshРаздел3Grid();
            _view.СохранитьВXlsClicked += ViewOnСохранитьВXlsClicked;
		    // Asks the provider for an editor on every click and opens the purchase whose Id the
		    // event carries.
		    _view.OpenЗакупкаClick += (s, a) => _закупкаEditorProvider().StartEdit(a.Value.Id);
	        _оргПравоваяФормаService = оргПравоваяФормаService;
	        _отчетыNpoiService = отчетыNpoiService;
	        // Breakdown handlers read the cached _раздел2; until a computation has stored it, the
	        // null-conditional passes null to ПоказатьРасшифровку. Each caption is the description
	        // text of the matching enum member.
	        _view.РасшифровкаВсеClick +=
	            (a, b) => _view.ПоказатьРасшифровку(_раздел2?.ВсеКонтрактыЗаОтчетныйПериод, РасшифровкаCaptionEnum.Все.GetDotnetDescription());
	        _view.РасшифровкаЕпClick +=
                (a, b) => _view.ПоказатьРасшифровку(_раздел2?.КонтрактыУЕдинственногоПоставщикаСНомерами, РасшифровкаCaptionEnum.ЕдинственныйПоставщик.GetDotnetDescription());
	        _view.РасшифровкаНеРазмЗакClick +=
	            (a, b) => _view.ПоказатьРасшифровку(_раздел2?.КонтрактыНеразмещенныеЗаказчиком, РасшифровкаCaptionEnum.ЗаказчикРешилНеРазмещать.GetDotnetDescription());
	        _view.РасшифровкаНеСостоялисьClick +=
	            (a, b) => _view.ПоказатьРасшифровку(_раздел2?.КонтрактыКоторыеБудутЗаключеныСЕдПоставщиком,  РасшифровкаCaptionEnum.НеСостоялись.GetDotnetDescription());
	        _view.РасшифровкаВсеКонтрактыЧ16С4Click +=
	            (a, b) => _view.ПоказатьРасшифровку(_раздел2?.ВсеКонтрактыЧ16С4,  РасшифровкаCaptionEnum.Ч16С4Все.GetDotnetDescription());
	        _view.РасшифровкаКонтрактыЧ16С4ЛюбыеУчастникиClick +=
	            (a, b) => _view.ПоказатьРасшифровку(_раздел2?.КонтрактыЧ16С4ЛюбыеУчастники, РасшифровкаCaptionEnum.Ч16С4ППА.GetDotnetDescription());
	        _view.РасшифровкаКонтрактыЧ16С4ТолькоСМСПClick +=
		        (a, b) => _view.ПоказатьРасшифровку(_раздел2?.КонтрактыЧ16С4ТолькоСМСП, РасшифровкаCaptionEnum.Ч16С4ППБ.GetDotnetDescription());
	        _view.РасшифровкаКонтрактыЧ16С4СубподрядСМСПClick +=
		        (a, b) => _view.ПоказатьРасшифровку(_раздел2?.КонтрактыЧ16С4СубподрядСМСП, РасшифровкаCaptionEnum.Ч16С4ППВ.GetDotnetDescription());
		}

	    /// <summary>
	    /// When no customer is chosen, both fetches show their own message and return empty
	    /// results, and the handler then stops before any export.
	    /// </summary>
	    private async void ViewOnСохранитьВXlsClicked(object sender, EventArgs args)
	    {
	        var rows = await GetРаздел3Items();
            var итоги = await GetItemsРаздел4НакопительнымИтогом();
            if (_view.Заказчик.Value == null) return;
	        // Section 2 is recalculated inside the delegate rather than taken from the cache, so
	        // the export reflects the current customer and month.
	        var reporter = new ЕжемесячныйОтчет223ФЗReporter(_logger, _оргПравоваяФормаService);
            // Both row lists are already materialized, but the Select projections into row models
            // run only when the reporter enumerates them.
            _отчетыNpoiService.СформироватьИСохранитьОтчетВExcel(() => reporter.СформироватьОтчет(new ЕжемесячныйОтчет223ФЗReporterArgs
            {
                СтрокиРаздел3 = rows.Select(x => new ЕжемесячныйОтчет223ФЗRowModel(x)),
                СтрокиРаздел4НакопительнымИтогом = итоги.Select(x => new ЕжемесячныйОтчет223ФЗRowModel(x)),
                Заказчик = _view.Заказчик.Value,
                Период= _view.Месяц.Value,
                ОтчетРаздел2 = GetРаздел2()
            }), reporter.TemplateFileName);
        }

	    private async Task RefreshРаздел3Grid()
	    {
	        try
	        {
	            // The grid is disabled while loading, and the finally block re-enables it even
	            // when the service call throws.
	            _view.SetЕжемесячныйОтчет223ФзРаздел3GridEnabled(false);
	            _view.SetЕжемесячныйОтчет223ФзРаздел3GridItems((await GetРаздел3Items()).ToList());
	            _view.ЕжемесячныйОтчет223ФзРаздел3GridExpandGroups();
	        }
	        finally
	        {
	            _view.SetЕжемесячныйОтчет223ФзРаздел3GridEnabled(true);
	        }
	    }

	    /// <summary>
	    /// Returns either parameters or an error message, never both. A null customer maps to id 0,
	    /// which is treated as "no customer selected". The month value is passed unchanged as the
	    /// month start.
	    /// </summary>
	    private (ЕжемесячныйОтчет223ФЗРаздел3Или4RequestParameters requestParams, string error) GetRequestParameters()
	    {
	        var result = new ЕжемесячныйОтчет223ФЗРаздел3Или4RequestParameters
	        {
	            ЗаказчикId = _view.Заказчик.Value?.Id ?? 0,
	            НачалоМесяца = _view.Месяц.Value,
	            Режим223 = _view.Режим223
	        };

	        if (result.ЗаказчикId == 0)
	        {
	            return (null, "Требуется выбрать заказчика");
	        }

	        return (result, null);
	    }

	    /// <summary>
	    /// Failures are reported in a message box and produce an empty sequence instead of an
	    /// exception, so callers can always enumerate the result. Successful rows are wrapped in
	    /// models, sorted by ОКПД2 and materialized with ToList.
	    /// </summary>
	    private async Task<IEnumerable<ЕжемесячныйОтчет223ФЗРаздел3Или4Model>> GetРаздел3Items()
	    {
	        var (requestParams, error) = GetRequestParameters();
	        if (requestParams == null)
	        {
	            XtraMessageBox.Show(error, "Не выбраны параметры отчета");
	            return Enumerable.Empty<ЕжемесячныйОтчет223ФЗРаздел3Или4Model>();
	        }

	        var resultId = await _ежемесячныйОтчет223ФзService.GetРаздел3ItemsAsync(requestParams);

	        if (!resultId.Success)
	        {
	            XtraMessageBox.Show("возникла ошибка:" + resultId.ErrorMessage);
	            return Enumerable.Empty<ЕжемесячныйОтчет223ФЗРаздел3Или4Model>();
	        }

	        return resultId.ResultItems.Select(x => new ЕжемесячныйОтчет223ФЗРаздел3Или4Model(x)).OrderBy(x => x.ОКПД2).ToList();
	    }

	    /// <summary>
	    /// Same flow as GetРаздел3Items, but it calls the service's cumulative section 4 query.
	    /// </summary>
	    private async Task<IEnumerable<ЕжемесячныйОтчет223ФЗРаздел3Или4Model>> GetItemsРаздел4НакопительнымИтогом()
	    {
	        var (requestParams, error) = GetRequestParameters();
	        if (requestParams == null)
	        {
	            XtraMessageBox.Show(error, "Не выбраны параметры отчета");
	            return Enumerable.Empty<ЕжемесячныйОтчет223ФЗРаздел3Или4Model>();
	        }

	        var resultId = await _ежемесячныйОтчет223ФзService.GetРаздел4ItemsНакопительнымИтогомAsync(requestParams);     

	        if (!resultId.Success)
	        {
	            XtraMessageBox.Show("возникла ошибка:" + resultId.ErrorMessage);
	            return Enumerable.Empty<ЕжемесячныйОтчет223ФЗРаздел3Или4Model>();
	        }

	        return resultId.ResultItems.Select(x => new ЕжемесячныйОтчет223ФЗРаздел3Или4Model(x)).OrderBy(x => x.ОКПД2).ToList();
	    }

        /// <summary>
        /// Both controls are checked without short-circuiting, so the user sees the customer and
        /// month validation messages at the same time.
        /// </summary>
        private void UpdateParams()
        {
            if (_suspendUpdates) return;

            var isValid = true;

	        if (!_view.Заказчик.IsValid)
	        {
	            isValid = false;
	            _view.Заказчик.ShowUserValidationResult();
	        }

	        if (!_view.Месяц.IsValid)
	        {
	            isValid = false;
	            _view.Месяц.ShowUserValidationResult();
	        }

	        if (!isValid) return;

	        // Clearing _раздел2 before recalculating means a failing calculation leaves breakdown
	        // handlers with null instead of the previous customer's data. Export is enabled only
	        // after section 2 and the grid have both loaded, and the full-contract breakdown is
	        // shown by default.
	        ProgressForm.Wait(async () =>
	        {
	            _раздел2 = null;
	            _раздел2 = GetРаздел2();
	            _view.SetРаздел2Суммы(_раздел2);
	            await RefreshРаздел3Grid();
	            _view.SetСохранитьВXlsEnabled(true);
	            _view.ПоказатьРасшифровку(_раздел2?.ВсеКонтрактыЗаОтчетныйПериод, РасшифровкаCaptionEnum.Все.GetDotnetDescription());
	        }, "Формируем отчет…", _view);

        }

	    /// <summary>
	    /// Each member's Description text is used as the caption of the corresponding breakdown
	    /// list.
	    /// </summary>
	    public enum РасшифровкаCaptionEnum
	    {
	        [Description("Договора, заключенные заказчиком по результатам закупки товаров, работ, услуг")]
	        Все,

	        [Description("П. 1-3 ч. 15 ст. 4, в случае принятия заказчиком решения о неразмещении сведений в ЕИС")]
	        ЗаказчикРешилНеРазмещать,

	        [Description("У единственного поставщика (подрядчика, исполнителя), предусмотренных ст. 3.6 ФЗ")]
	        ЕдинственныйПоставщик,

	        [Description("Признаны несостоявшимися")]
	        НеСостоялись,

	        [Description("ч. 16 ст.4 ФЗ (все)")]
	        Ч16С4Все,

	        [Description("ч. 16 ст.4 ФЗ (пп. «а» п. 4 Положения № 1352)")]
	        Ч16С4ППА,

	        [Description("ч. 16 ст.4 ФЗ (пп. «б» п. 4 Положения № 1352)")]
	        Ч16С4ППБ,

	        [Description("ч. 16 ст.4 ФЗ (пп. «в» п. 4 Положения № 1352)")]
	        Ч16С4ППВ,
        }

        /// <summary>
        /// Dereferences the selected customer and month without checks. UpdateParams validates both
        /// before calling it, and the export handler returns earlier when no customer is set. The
        /// filter receives only the month and year parts of the chosen month.
        /// </summary>
        private ЕжемесячныйОтчет223ФЗРаздел2 GetРаздел2()
        {
            return _ежемесячныйОтчет223ФзService.CalculateРаздел2(new ЕжемесячныйОтчет223ФЗFilter
            {
                CustomerId = _view.Заказчик.Value.Id,
                Month = _view.Месяц.Value.Month,
                Year = _view.Месяц.Value.Year
            });
        }

        /// <summary>
        /// The month is reset while updates are still suspended, so its change event does nothing;
        /// clearing the flag and then calling UpdateParams produces exactly one initial
        /// computation.
        /// </summary>
        public void Run()
        {
            _view.ShowInTab();
            _view.Месяц.ResetToDefault();
            _suspendUpdates = false;
            UpdateParams();
        }
	}

}
