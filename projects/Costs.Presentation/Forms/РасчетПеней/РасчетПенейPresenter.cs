/*
 * Drives the penalty-calculation form by opening the view with default or supplied parameters,
 * loading a penalty config from a remote service when the form is first shown, and validating the
 * view's inputs into calculator parameters. It then shows, prints or saves the resulting sum as a
 * penalty on a purchase. The config must be loaded before any calculation, because the calculator
 * is built once from its key rates and then cached. The purchase id given to Run and the saved
 * flag decide whether the save button is enabled.
 */
using System;
using System.Linq;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Controls;
using Costs.NetUtils;
using Costs.Presentation.Forms.РасчетПеней.Calculator;
using Costs.Statistic;
using Costs.Presentation.Forms.РасчетПеней.Reporting;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Rebranding;
using Costs.Presentation.View.ВводИсполненияLight;
using Costs.Domain.Закупки;
using Costs.Domain.Interfaces;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Newtonsoft.Json;

namespace Costs.Presentation.Forms.РасчетПеней
{
    /// <summary>
    /// Subscribes to all view events in its constructor and holds per-form state, so each instance
    /// serves one form.
    /// </summary>
    public class РасчетПенейPresenter : BasePresenter, IРасчетПенейRunable
    {
        private readonly IРасчетПенейView _view;
        private readonly IMessageView _messageView;
        private readonly IExternalConfigsRemoteService _configService;
        private readonly IЗакупкаService _закупкаService;
        private readonly IFormManager _formManager;
        private readonly IОтчетыNpoiService _отчетыXlsService;
        private readonly IUIFactory _uiFactory;
        /// <summary>
        /// Parsed config, null until LoadOptions succeeds and reused afterwards; the calculator and
        /// the central bank link both read it.
        /// </summary>
        private PenaltiesCalculationConfig _options;
        /// <summary>
        /// Built once from the key rates in _options on first use, so a config loaded later is
        /// never passed to it.
        /// </summary>
        private IПениCalculator _calculator;
        /// <summary>
        /// When set, saving writes straight to this purchase; when null, the user picks a contract
        /// in a dialog.
        /// </summary>
        private int? _закупкаId;

        public РасчетПенейPresenter(PresenterId id, IРасчетПенейView view, 
            IMessageView messageView, 
            IExternalConfigsRemoteService configService, 
            IЗакупкаService закупкаService,
            IFormManager formManager,
            IОтчетыNpoiService отчетыXlsService,
            IUIFactory uiFactory)
            : base(id, view)
        {
            _view = view;
            _messageView = messageView;
            _configService = configService; 
            _закупкаService = закупкаService;
            _formManager = formManager;
            _отчетыXlsService = отчетыXlsService;
            _view.Shown += View_Shown;
            _view.СтавкаЦбLinkClicked += View_СтавкаЦбLinkClicked;
            _view.РассчитатьNeeded += View_РассчитатьNeeded;
            _view.ПечатьClicked += View_ПечатьClicked;
            _view.СохранитьВКонтрактClicked += View_СохранитьВКонтрактClicked;
            _view.OnToDateChanged += Dates_Changed;
            _view.OnFromDateChanged += Dates_Changed;
            _uiFactory = uiFactory;
        }

        public override void Run()
        {
            // No start date is set here, so any calculation fails validation until the user enters
            // one.
            var данные = new РасчетПениViewParameters()
            {
                ЗаконType = ПениCalculationЗаконType.Fz44,
                ДатаКонцаПросрочки = DateTime.Today,
                ЦенаКонтракта = 0,
                ФактическиИсполнено = 0
            };

            Run(данные);
        }

        public void Run(РасчетПениViewParameters данные, int? закупкаId = default)
        {
            // If the base class refuses to open the form, nothing is assigned or shown.
            if (!OnOpening()) return;

            _закупкаId = закупкаId;
            _view.Parameters = данные;
            _view.SetСохранитьВКонтрактButtonText("Сохранить в контракт");
            // The formula text follows the law type in the parameters at opening; this file sets
            // it only here.
            SetCalculationFormulaAbout();

            // Passing true still ends up disabled if an editor for this purchase is open or a
            // penalty was already saved.
            SetСохранитьВКонтрактEnabled(true);

            if (_view.IsModal)
                _view.ShowModal(false);
            else
                _view.ShowInTab();
        }
        
        private void SetСохранитьВКонтрактEnabled(bool value)
        {
            // With no purchase id, the lookup uses a null id in the editor key.
            var isExecutionNoticeEditorOpen = _formManager.FindPresenterById(new EditorPresenterId(typeof(Закупка), _закупкаId)) is IЗакупкаEditor;

            // For example, true with no editor open and nothing saved enables the button; an open
            // editor or an earlier save disables it.
            var valueWithExecutionNoticeCheck = value && !isExecutionNoticeEditorOpen && !saved;
            _view.SetСохранитьВКонтрактEnabled(valueWithExecutionNoticeCheck);
            // The layout item's visibility follows the editor check alone, independent of the
            // value passed in.
            _view.SetСохранитьПениLayoutControlItemVisible(isExecutionNoticeEditorOpen);
        }

        private void View_СохранитьВКонтрактClicked(object sender, EventArgs e)
        {
            if (_закупкаId.HasValue)
            {
                СохранитьВКонтракт(_закупкаId);
                return;
            }
            // If the dialog returns no contract, a null id is passed on and the save is ignored.
            var dialogPresenter = new КонтрактДляВыбораPresenter(_uiFactory, _uiFactory.ServiceFactory.GetЗакупкаDtoService());
            var контрактDto = dialogPresenter.GetResult();
            СохранитьВКонтракт(контрактDto?.Id);
        }

        /// <summary>
        /// Set once a penalty is written and never reset, so the save button stays disabled for the
        /// rest of the form's life.
        /// </summary>
        private bool saved;

        private void СохранитьВКонтракт(int? закупкаId)
        {
            var суммаПеней = _view.Parameters.CуммаПеней;

            // Returns without any message when there is no purchase or no sum in the view
            // parameters.
            if (!закупкаId.HasValue || !суммаПеней.HasValue)
                return;

            var закупка = _закупкаService.Get(закупкаId.Value);
            if (закупка == null) return;

            // The button text, disabled state and flag are changed before the penalty is created
            // and sent to the service.
            _view.SetСохранитьВКонтрактButtonText("Сохранено");
            SetСохранитьВКонтрактEnabled(false);
            saved = true;

            // The penalty is dated today and uses the sum currently held in the view parameters.
            закупка.СоздатьНеустойкуПоРасчетуПеней(суммаПеней.Value, DateTime.Today);
            _закупкаService.Update(закупка, true);
        }

        /// <summary>
        /// Both dates must be filled in, but only the start date is passed to the calculator; the
        /// end date only gates the call.
        /// </summary>
        private void Dates_Changed(object sender,EventArgs e)
        {
            var parameters = _view.Parameters;

            if (!parameters.ДатаКонцаПросрочки.HasValue)
                return;

            if (!parameters.ДатаНачалаПросрочки.HasValue)
                return;

            // Goes through GetCalculator, so it depends on _options having been loaded.
            var fixedDate = GetCalculator().GetFixedDate(parameters.ДатаНачалаПросрочки.Value);

            _view.FixedDate = fixedDate;
        }

        private void View_Shown(object sender, EventArgs e)
        {
            var parameters = _view.Parameters;
            // Showing the form resets the end date to today, replacing whatever end date was
            // passed to Run.
            parameters.ДатаКонцаПросрочки = DateTime.Today;
            _view.Parameters = parameters;

            var loadedOptions = LoadOptions();
            if (loadedOptions == null)
            {
                // A failed config load disables the whole form, since calculations need the key
                // rates.
                _view.FormEnabled = false;
                _messageView.Error("Не удалось загрузить необходимые параметры. Обратитесь в техподдержку.", "Ошибка получения параметров");
            }
        }

        private void View_СтавкаЦбLinkClicked(object sender, EventArgs e)
        {
            // Does nothing if the config is missing or has no link.
            if (_options?.CentralBankKeyRatesInfoLink == null)
                return;

            UrlHelper.OpenUrl(_options.CentralBankKeyRatesInfoLink);
        }

        private void View_ПечатьClicked(object sender, EventArgs e)
        {
            var parameters = _view.Parameters;
            var validationAndComputationParameters = ValidateAndMap(parameters);
            var validationResult = validationAndComputationParameters.validationResult;
            var computationParameters = validationAndComputationParameters.computationParameters;
            // Unlike recalculation, printing reports validation errors in a message box and stops.
            if (ShowErrors(validationResult))
                return;

            // The central bank rate date for 44-FZ is always today, both here and in
            // recalculation.
            computationParameters.ДатаСтавкиЦбДля44Фз = DateTime.Today;
            var calculationResult = Calculate(computationParameters);

            var report = new ПениCalculationReport(_отчетыXlsService);
            report.CreateReport(calculationResult);

            // The statistics event is sent only after the report has been created.
            Statistics.Event(new Print());
        }


        /// <summary>
        /// Recalculates silently on each request; invalid input just clears the result without any
        /// message.
        /// </summary>
        private void View_РассчитатьNeeded(object sender, EventArgs e)
        {
            var parameters = _view.Parameters;

            var validationAndComputationParameters = ValidateAndMap(parameters);
            var validationResult = validationAndComputationParameters.validationResult;
            var computationParameters = validationAndComputationParameters.computationParameters;
            if (!validationResult.HasErrors())
            {
                computationParameters.ДатаСтавкиЦбДля44Фз = DateTime.Today;
                var calculationResult = Calculate(computationParameters);

                _view.CalculationResult = calculationResult;

                // A result of 0, or no result at all, keeps the save button disabled.
                SetСохранитьВКонтрактEnabled(calculationResult != null && calculationResult.СуммаПеней != 0);
            }
            else
            {
                // Clearing the result and disabling save stops an earlier sum from being saved
                // after the inputs become invalid.
                _view.CalculationResult = null;
                SetСохранитьВКонтрактEnabled(false);
            }
        }

        private ПениCalculationResult Calculate(ПениCalculationParameters parameters)
        {
            return GetCalculator().Calculate(parameters);
        }

        private IПениCalculator GetCalculator()
        {
            // The ??= assignment caches the first calculator, so later calls reuse it.
            return _calculator ??= new ПениCalculator(new ПениCalculatorOptions {KeyRates = _options.KeyRates}); ;
        }

        private PenaltiesCalculationConfig LoadOptions()
        {
            // A cached config is returned without calling the service again.
            if (_options != null)
                return _options;

            try
            {
                var config = _configService.GetPenaltiesCalculationConfig();
                // If the service returns no config body, _options stays null and the caller treats
                // it as a load failure.
                if (config?.Config != null)
                    _options = JsonConvert.DeserializeObject<PenaltiesCalculationConfig>(config.Config.ToString());
            }
            catch
            {
                // Any exception from the service or from JSON deserialization leaves _options
                // null, so the next call retries.
                _options = null;
            }

            return _options;
        }

        private void SetCalculationFormulaAbout()
        {
            // The default case covers law types other than 44-FZ and 223-FZ and asks the user to
            // choose a law.
            var formula = string.Empty;
            switch (_view.Parameters.ЗаконType)
            {
                case ПениCalculationЗаконType.Fz44:
                    formula = "Сумма пеней рассчитывается по формуле: П = НО * Ставка ЦБ/300 * ДП, где" +
                              "\n\nНО - сумма неисполненных обязательств:  разница между ценой контракта за вычетом стоимости фактически исполненных поставщиком обязательств;" +
                              "\nСтавка ЦБ - размер ставки ЦБ указывается на дату уплаты пеней;" +
                              "\nДП - количество дней просрочки. В период просрочки включаются выходные дни и дата фактической поставки.";
                    break;
                case ПениCalculationЗаконType.Fz223:
                    formula = "Сумма пеней (П) рассчитывается по формуле: П = НО * СтавкаЦБ/ДнейВГоду  * ДП, где" +
                              "\n\nНО - сумма неисполненных обязательств (НО) - это разница между ценой контракта (Ц) за вычетом стоимости фактически исполненных поставщиком обязательств (В)\r\nСтавкаЦБ - если за период просрочки ставка менялась, то это учитывается в расчете.\nДнейВГоду - количество дней в году.\nДП - количество дней просрочки.";;
                    break;
                default:
                    formula = "Выберите закон по которому будет вестись расчёт.";
                    break;
            }

            _view.CalculationFormula = formula;
        }
        
        /// <summary>
        /// Collects every error instead of stopping at the first one, and returns null calculator
        /// parameters whenever any error exists.
        /// </summary>
        private (ValidationResult validationResult, ПениCalculationParameters computationParameters) ValidateAndMap(
            РасчетПениViewParameters viewParameters)
        {
            var validationResult = new ValidationResult();

            // Zero passes this check; only a missing or negative price is rejected.
            if (!viewParameters.ЦенаКонтракта.HasValue)
                validationResult.AddError("Не заполнена цена контракта");
            else if (viewParameters.ЦенаКонтракта < 0)
                validationResult.AddError("Цена контракта должна быть положительным числом");

            // Only presence is checked here, not sign and not whether the amount exceeds the
            // contract price.
            if (!viewParameters.ФактическиИсполнено.HasValue)
                validationResult.AddError("Не заполнено фактическое исполнение контракта");

            if (!viewParameters.ДатаНачалаПросрочки.HasValue)
                validationResult.AddError("Не заполнена дата начала просрочки");

            if (!viewParameters.ДатаКонцаПросрочки.HasValue)
                validationResult.AddError("Не заполнена дата конца просрочки");

            // The order is checked only when both dates are present; equal dates are allowed.
            if (viewParameters.ДатаНачалаПросрочки.HasValue && viewParameters.ДатаКонцаПросрочки.HasValue &&
                viewParameters.ДатаНачалаПросрочки > viewParameters.ДатаКонцаПросрочки)
                validationResult.AddError("Дата конца просрочки должна быть больше или равна дате начала");

            if (validationResult.HasErrors())
                return (validationResult, null);

            var computationParameters = new ПениCalculationParameters()
            {
                ДатаКонцаПросрочки = viewParameters.ДатаКонцаПросрочки.Value,
                ДатаНачалаПросрочки = viewParameters.ДатаНачалаПросрочки.Value,
                ФактическиИсполнено = viewParameters.ФактическиИсполнено.Value,
                ЦенаКонтракта = viewParameters.ЦенаКонтракта.Value,
                ЗаконType = viewParameters.ЗаконType
            };

            return (validationResult, computationParameters);
        }

        /// <summary>
        /// Returns true when errors were shown, listing one message per line after a heading line;
        /// callers stop on true.
        /// </summary>
        private bool ShowErrors(ValidationResult result)
        {
            if (!result.HasErrors())
                return false;

            _messageView.Error("Заполните данные для расчета.\n" + string.Join("\n", result.Errors.Select(x => x.Message)));
            return true;
        }
    }
}
