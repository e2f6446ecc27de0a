/*
 * Drives the report form by wiring view events either to handlers in this class or to a
 * СмпПоказателиManager that is handed this presenter. ЗагрузитьДанные fetches the detail rows for
 * the chosen customer and year into _dataManager, and ВывестиДанныеНаВкладкиПоказателей then
 * writes each indicator's list and sum to its tab, so the two must run in that order. User add,
 * remove, refresh and sum edits change the per-indicator corrections held in _dataManager.
 * СохранитьОтчет stores those corrections and manual values as settings, and
 * ЗагрузитьСохраненныйОтчет reapplies them while _isLoadingSavedReport holds back recalculation.
 * Excel export and sending to ЕИС both build a CustomОтчетСМПCalculator from the form, validate
 * it, and then either produce a workbook or queue an XML upload task.
 */
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Eis.FZ44.Export;
using Costs.Eis.FZ44.Export.Validators;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Costs.Eis.FZ44.Export.XmlGenerators.ОтчетСМП;
using Costs.Infrastructure.Настройки;
using Costs.Licensing;
using Costs.NetUtils;
using Costs.Presentation.Forms.ИсторияВыгрузокВЕис;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Presentation.Licensing;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Presenters.ОтправкаНаООС;
using Costs.Presentation.View;
using Costs.Presentation.View.Dialogs;
using Costs.Presentation.View.Editors;
using Costs.Presentation.View.ListControls;
using Costs.Presentation.Отчеты.СмпОтчет;
using Costs.Tools;
using Costs.Tools.Core;
using Mirivex.Clr;
using Mirivex.Controls.GenericListView;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Excel;
using Mirivex.Presentation;
using Mirivex.UICommon;
using Costs.Statistic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.ИнтеграцияООС;
using Mirivex.Clr.Standard;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;

namespace Costs.Presentation.Forms.Отчеты.СМП
{
    /// <summary>
    /// The presenter for the report tab; it passes itself to СмпПоказателиManager, which the form
    /// events are routed through.
    /// </summary>
    public class CustomОтчетСМПPresenter : BasePresenter, IRunable, IСмпUiService
    {
        #region Fields

        /// <summary>
        /// Holds the loaded detail rows plus the added, excluded and manual-sum corrections for
        /// each indicator; every list and sum shown on a tab is read back from here.
        /// </summary>
        private readonly СмпFormDataManager _dataManager = new СмпFormDataManager();

        /// <summary>
        /// A fixed id string returned by the PresenterId override.
        /// </summary>
        private StringPresenterId _presenterId = (StringPresenterId)"Отчет СМП";

        public override PresenterId PresenterId => _presenterId;

        private readonly ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаService;
        private readonly IОтчетыNpoiService _отчетыXlsService;
        private readonly ICustomОтчетСМПView _view;
        private readonly IMessageView _messageView;
        private readonly IОтчетСМПRemoteService _отчетСМПRemoteService;
        private readonly IUploadTaskService _taskService;
        /// <summary>
        /// A factory: each Open click creates a new editor from it.
        /// </summary>
        private readonly Func<IЗакупкаEditor> _закупкаEditorProvider;
        /// <summary>
        /// A factory: a new upload history presenter is created and run after every queued upload.
        /// </summary>
        private readonly Func<ИсторияВыгрузокPresenter> _uploadInfoPresenterCreator;
        private readonly DemoLicenseManager _demoLicenseManager;
        private readonly UploadTaskCreator _uploadTaskCreator;
        /// <summary>
        /// The inputs that AllValid checks and Run resets: year, customer, the manual small-volume
        /// value, and the Сумма field of each indicator in the current profile. It is rebuilt
        /// whenever the profile changes.
        /// </summary>
        private readonly IList<IDataSource> _dataSourcesWithValidations;
        private readonly EisAuthenticationParamsValidatorPresenter _eisAuthenticationParamsValidatorPresenter;
        private readonly СмпПоказателиManager показателиManager;
        private readonly IПрофильОтчетаСмпManager _профильОтчетаСмпManager;
        /// <summary>
        /// Stays null until ЗагрузитьДанные has run; ВывестиДанныеНаВкладкиПоказателей and
        /// GetСгозПоКонтрактам read it directly.
        /// </summary>
        private CustomОтчетСМПAllData allData;
        #endregion

        /// <summary>
        /// Wires every view event and builds the helpers. _профильОтчетаСмпManager has to be
        /// assigned before RebuildDataSourcesWithValidations and UpdateActionVisibilityForProfile
        /// run, because both read the current profile.
        /// </summary>
        public CustomОтчетСМПPresenter(
            PresenterId id,
            ICustomОтчетСМПView view,
            IMessageView messageView,
            IОтчетСМПRemoteService отчетСМПRemoteService,
            Func<IЗакупкаEditor> закупкаEditorProvider,
            Func<IЗаказчикEditor> заказчикEditorProvider,
            IUploadTaskService taskService,
            Func<ИсторияВыгрузокPresenter> uploadInfoPresenterCreator,
            DemoLicenseManager demoLicenseManager,
            Costs.ClientApi.ExternalServices.Interfaces.IFileService fileService,
            IНастройкиЕИС настройкиЕис,
            ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService,
            OkeiService okeiService,
            ITenderPlan20Service tenderPlan20Service,
            IЗагрузкаПланГрафикаService загрузкаПланГрафикаService,
            IСпособЗакупкиService способЗакупкиService,
            IЗакупкаDtoService закупкаDtoService,
            IОтчетыNpoiService отчетыXlsService,
            IПрофильОтчетаСмпManager профильОтчетаСмпManager)
            : base(id, view)
        {
            _view = view;
            _отчетСМПRemoteService = отчетСМПRemoteService;
            _закупкаEditorProvider = закупкаEditorProvider;
            _taskService = taskService;
            _uploadInfoPresenterCreator = uploadInfoPresenterCreator;
            _messageView = messageView;
            _demoLicenseManager = demoLicenseManager;
            // Built here from the injected settings and customer editor factory, not injected
            // itself.
            _eisAuthenticationParamsValidatorPresenter = new EisAuthenticationParamsValidatorPresenter(настройкиЕис, заказчикEditorProvider);
            _оргПравоваяФормаService = оргПравоваяФормаService;
            _отчетыXlsService = отчетыXlsService;
            // The user name is read once, when the presenter is constructed.
            _uploadTaskCreator = new UploadTaskCreator(fileService, GlobalFormObjects.UserName);
            показателиManager = new СмпПоказателиManager(this);

            // The presenter used by GetСгозПоКонтрактам to extract the volume from contract
            // payments.
            _определениеСГОЗPresenter = new ОпределениеСГОЗПоXmlPresenter(
                () => new ОпределениеСГОЗПоXmlView(),
                okeiService,
                tenderPlan20Service,
                загрузкаПланГрафикаService,
                способЗакупкиService,
                закупкаDtoService);

            // The list must exist before the first RebuildDataSourcesWithValidations call below
            // fills it.
            _dataSourcesWithValidations = new List<IDataSource>();

            // Lets the indicators manager react when the form closes.
            Closed += (_, __) => показателиManager.OnFormClose();

            view.ЭкспортироватьВExcelClicked += ViewЭкспортироватьВExcelClicked;
            view.ОтправитьВЕИСClicked += ViewOnОтправитьВЕИСClicked;
            view.ИнструкцияClicked += ViewOnИнструкцияClicked;

            view.ViewShown += View_ViewShown;
            // Recalculation requests and manual edits from the auto-indicator panel go straight to
            // the manager, not to handlers in this class.
            view.АвтоПоказателиView.ПересчитатьСгозПоКонтрактамClicked += (_, __) => показателиManager.OnРасчитатьСгоз();
            view.АвтоПоказателиView.СгозВведен += (_, __) => показателиManager.OnВручнуюИзмененСгоз();

            // Both the small-volume mode toggle and the small-volume amount are routed to the
            // manager.
            view.МалыйОбъемВручнуюOn.ValueChanged += (_, __) => показателиManager.OnПереключениеРежимаМалыйОбъемВручнуюИлиАвто();
            view.МалыйОбъемВручнуюValue.ValueChanged += (_, __) => показателиManager.OnИзменениеСуммыМалогоОбъема();

            view.РучнойПоказательChanged += (_, __) => показателиManager.OnИзменениеСуммыНадТаблицейКонтрактов();

            // A change of year or customer triggers the same manager handler.
            _view.Год.ValueChanged += (s, a) => показателиManager.OnChangeЗаказчикOrYear();
            _view.Заказчик.ValueChanged += (s, a) => показателиManager.OnChangeЗаказчикOrYear();
            _view.UpdateClicked += (s, a) => показателиManager.OnRefresh();
            _профильОтчетаСмпManager = профильОтчетаСмпManager;
            // On a profile switch, the validated inputs and the Refresh button visibility must
            // follow the new profile's indicators.
            _профильОтчетаСмпManager.ПрофильИзменился += (_, __) =>
            {
                RebuildDataSourcesWithValidations();
                UpdateActionVisibilityForProfile();
            };

            // Sets the initial state for whichever profile is current at construction.
            RebuildDataSourcesWithValidations();
            UpdateActionVisibilityForProfile();

            // Handlers are attached once for the indicators of all profiles, so a later profile
            // switch needs no resubscription. Each lambda captures its own показатель, because the
            // foreach variable is fresh on every iteration.
            foreach (var показатель in GetAllПоказатели())
            {
                var control = view.GetПоказательControl(показатель);
                control.OpenClicked += (sender, args) => ПоказательControlOnOpenClicked(показатель);
                control.AddClicked += (sender, args) => AddКонтракт(показатель);
                control.RefreshClicked += (sender, args) => ПоказательControlOnRefreshClicked(показатель);
                control.RemoveClicked += (sender, args) => ПоказательControlOnRemoveClicked(показатель);
                control.SelectionChanged += (sender, args) => ПоказательControlOnSelectionChanged(показатель);
                control.EditSum += (sender, args) => ПоказательControlOnEditSum(показатель);
            }
        }

        /// <summary>
        /// Stops silently when OnOpening returns false. Otherwise it resets every validated input
        /// to its default before the tab is shown.
        /// </summary>
        public void Run()
        {
            if (!OnOpening())
            {
                return;
            }
            Statistics.Event("Report", "SMP report", "Show view");
            foreach (var dataSource in _dataSourcesWithValidations)
                dataSource.ResetToDefault();
            _view.ShowInTab();
        }

        #region Profile management

        /// <summary>
        /// Without Distinct, an indicator that appears in two profiles would get its control's
        /// handlers attached twice, and a single click would then add or remove rows twice.
        /// </summary>
        private IEnumerable<ПоказательОтчетаСМП> GetAllПоказатели()
        {
            // дедуплицируем, на случай дублирования в нескольких профилях
            return _профильОтчетаСмпManager.ВсеПрофили.SelectMany(p => p.ВсеПоказатели).Distinct();
        }

        /// <summary>
        /// Only the current profile's indicator sums are validated, so a control hidden by the
        /// profile cannot block AllValid.
        /// </summary>
        private void RebuildDataSourcesWithValidations()
        {
            // текущие доступные показатели берём из профиля
            _dataSourcesWithValidations.Clear();
            _dataSourcesWithValidations.Add(_view.Год);
            _dataSourcesWithValidations.Add(_view.Заказчик);
            _dataSourcesWithValidations.Add(_view.МалыйОбъемВручнуюValue);
            var профиль = _профильОтчетаСмпManager.GetПрофильОтчетаСмп();
            foreach (var бв in профиль.ВсеПоказатели)
            {
                _dataSourcesWithValidations.Add(_view.GetПоказательControl(бв).Сумма);
            }
        }

        /// <summary>
        /// Goes over the indicators of all profiles, so controls outside the current profile are
        /// updated too. Refresh is shown wherever the current profile reports a manual indicator.
        /// </summary>
        private void UpdateActionVisibilityForProfile()
        {
            var профиль = _профильОтчетаСмпManager.GetПрофильОтчетаСмп();
            foreach (var бв in GetAllПоказатели())
            {
                _view.GetПоказательControl(бв)
                    .SetActionVisibility(CustomОтчетСМПListControlActions.Refresh, профиль.ЯвляетсяРучнымПоказателем(бв));
            }
        }
        #endregion

        /// <summary>
        /// Restores the saved manual values and corrections for the selected customer and year. It
        /// returns without a message when the inputs are invalid, the customer is null or the year
        /// is below 2000.
        /// </summary>
        public void ЗагрузитьСохраненныйОтчет()
        {
            if (!_view.Заказчик.IsValid || !_view.Год.IsValid)
            {
                return;
            }
            var заказчик = _view.Заказчик.Value;
            var год = _view.Год.Value;

            if (заказчик == null || год < 2000)
            {
                return;
            }

            ОтчетСМП отчет = _отчетСМПRemoteService.Get(заказчик, год);
            // When nothing is saved, a blank report for this customer and year is used, so its
            // null values reset the form to automatic mode and ApplySettings clears the previous
            // corrections.
            if (отчет == null)
            {
                отчет = new ОтчетСМП();
                отчет.Год = _view.Год.Value;
                отчет.Заказчик = _view.Заказчик.Value;
            }
            // While this flag is set, UpdateАвтовычисляемыеПоказатели and СгозВведенВручную return
            // early, so the values written below are not recalculated or overwritten. The finally
            // block clears the flag even if ApplySettings throws.
            _isLoadingSavedReport = true;
            try
            {
                _view.АвтоПоказателиView.СгозВручную.Value = отчет.СгозВручнуюValue;
                // A stored manual value marks it as entered by hand, so it is saved again and used
                // in the calculator.
                сгозВведенВручную = отчет.СгозВручнуюValue.HasValue;

                _view.МалыйОбъемВручнуюValue.Value = отчет.МалыйОбъемВручнуюValue;
                // The two toggles are always set to opposite states. For example, a saved value of
                // 150 turns manual on and auto off, and a null value does the reverse.
                _view.МалыйОбъемАвтоOn.Value = !отчет.МалыйОбъемВручнуюValue.HasValue;
                _view.МалыйОбъемВручнуюOn.Value = отчет.МалыйОбъемВручнуюValue.HasValue;

                // ApplySettings first clears every correction, so corrections for a previously
                // selected customer or year do not carry over.
                ApplySettings(отчет.Settings);
            }
            finally
            {
                _isLoadingSavedReport = false;
            }
        }

        /// <summary>
        /// Set only for the duration of ЗагрузитьСохраненныйОтчет.
        /// </summary>
        private bool _isLoadingSavedReport;

        /// <summary>
        /// Shows the customer's validation message first and returns, so an invalid year is only
        /// reported once the customer is valid. This method fills only allData and _dataManager and
        /// does not touch the tabs.
        /// </summary>
        public void ЗагрузитьДанные()
        {
            if (!_view.Заказчик.IsValid)
            {
                _view.Заказчик.ShowUserValidationResult();
                return;
            }
            if (!_view.Год.IsValid)
            {
                _view.Год.ShowUserValidationResult();
                return;
            }

            // The current profile's CalculatorName is sent with the request, so switching profiles
            // requires reloading the data.
            allData = _отчетСМПRemoteService.GetDetails(
                _view.Заказчик.Value,
                _view.Год.Value,
                _профильОтчетаСмпManager.GetПрофильОтчетаСмп().CalculatorName);

            // A row is kept if anything was paid in the year, or if its result is one of the four
            // listed. For example, a row with 0 paid and a result not in that list is dropped.
            _dataManager.SetAllDtos(
                allData.AllDetailDtos,
                dto => dto.ФактическиОплаченоВГоду > 0
                       || dto.РезультатПроведения is РезультатПроведения.ЗакупкаСостоялась
                                                     or РезультатПроведения.КонтрактБудетЗаключенСПобедителем
                                                     or РезультатПроведения.ЗакупкаНеСостоялась
                                                     or РезультатПроведения.ОтменаЗакупкиПослеРассмотренияЗаявок);
            _dataManager.SetOriginalРасшифровка(allData.Расшифровка);
        }

        /// <summary>
        /// Вывод выбранных показателей и сумм на вкладки.
        /// Должен быть вызван только после <see cref="ЗагрузитьДанные"/>
        /// </summary>
        public void ВывестиДанныеНаВкладкиПоказателей()
        {
            // The calculated small-volume amount is always shown, whichever mode is selected.
            _view.МалыйОбъемАвтоValue.Value = allData._2_3_МалыйОбъем;
            // Only indicators of the current profile are filled in.
            foreach (var полеОтображения in _профильОтчетаСмпManager.GetПрофильОтчетаСмп().ВсеПоказатели)
            {
                var control = _view.GetПоказательControl(полеОтображения);

                IList<CustomОтчетСМПЗакупкаDto> закупки = _dataManager.GetDetails(полеОтображения);

                // вычисляем сумму
                decimal? summ = _dataManager.GetManualSumm(полеОтображения);
                // A stored manual sum takes precedence over the computed one. For example, rows of
                // 100 and 50 display 150 unless a manual sum of 120 was saved, in which case 120
                // is shown.
                if (summ != null)
                {
                    control.Сумма.Value = summ.Value;
                }
                else
                {
                    control.Сумма.Value = закупки.Sum(x => x.GetСуммаПоПоказателю(полеОтображения));
                }

                control.UpdateList(закупки);

                // включаем возможность ручного ввода
                if (_профильОтчетаСмпManager.GetПрофильОтчетаСмп().ЯвляетсяРучнымПоказателем(полеОтображения) && закупки.Any())
                {
                    _view.SetРучныеПоказателиActivator(true, полеОтображения);
                }
            }

        }

        /// <summary>
        /// Returns quietly when there is no customer or the year is 0. Loading, by contrast, also
        /// rejects years below 2000.
        /// </summary>
        public void СохранитьОтчет()
        {
            var заказчик = _view.Заказчик.Value;
            var год = _view.Год.Value;

            if (заказчик == null || год == 0)
                return;

            // An existing saved report is updated instead of a second one being created.
            var отчет = _отчетСМПRemoteService.Get(заказчик, год);
            if (отчет == null)
            {
                отчет = new ОтчетСМП();
                отчет.Год = год;
                отчет.Заказчик = заказчик;
            }

            // The manual small-volume amount is stored only while manual mode is on; otherwise
            // null is stored, which reloads as auto mode.
            отчет.МалыйОбъемВручнуюValue = _view.МалыйОбъемВручнуюOn.Value ? _view.МалыйОбъемВручнуюValue.Value : (decimal?)null;
            // The manual volume is stored only if it was entered by hand since the last
            // recalculation from contracts.
            отчет.СгозВручнуюValue = сгозВведенВручную ? _view.АвтоПоказателиView.СгозВручную.Value : (decimal?)null;

            // Snapshots the current corrections and manual sums from _dataManager.
            отчет.Settings = ComposeSettings();

            _отчетСМПRemoteService.SaveOrUpdate(отчет);
        }

        /// <summary>
        /// Обновление значений которые автоматически вычисляются.
        /// </summary>
        public void UpdateАвтовычисляемыеПоказатели()
        {
            // Inputs are checked without showing validation messages, so the calculator can be
            // null when something is invalid. It is passed to UpdateView as it is.
            if (_isLoadingSavedReport)
                return; // противодействие сбросу значений при загрузке из БД

            var отчет = GetCalculatorFromUI(false);
            _view.АвтоПоказателиView.UpdateView(отчет, сгозВведенВручную, _профильОтчетаСмпManager);
        }

        /// <summary>
        /// Validates customer, year and the manual volume field in that order, showing only the
        /// first failure. A non-null value is written to the customer for the year and marks the
        /// volume as manual; a null value leaves the flag unchanged.
        /// </summary>
        public void СгозВведенВручную()
        {
            if (_isLoadingSavedReport)
                return; // противодействие сбросу значений при загрузке из БД

            if (!_view.Заказчик.IsValid)
            {
                _view.Заказчик.ShowUserValidationResult();
                return;
            }
            if (!_view.Год.IsValid)
            {
                _view.Год.ShowUserValidationResult();
                return;
            }
            if (!_view.АвтоПоказателиView.СгозВручную.IsValid)
            {
                _view.АвтоПоказателиView.СгозВручную.ShowUserValidationResult();
                return;
            }

            var заказчик = _view.Заказчик.Value;
            var год = _view.Год.Value;

            var виджетСгозВручную = _view.АвтоПоказателиView.СгозВручную;
            if (виджетСгозВручную.Value != null)
            {
                заказчик.SetОбъемЗакупокЗаГод(год, виджетСгозВручную.Value.Value, false);
                сгозВведенВручную = true;
            }
        }
        /// <summary>
        /// Decides whether the manual volume goes into the calculator and into the saved report. It
        /// is set by СгозВведенВручную and ЗагрузитьСохраненныйОтчет and cleared by
        /// ПересчитатьСгозПоКонтрактам.
        /// </summary>
        private bool сгозВведенВручную = false;

        /// <summary>
        /// Recomputes the volume from contract payments. The customer is updated only when a value
        /// comes back, but the manual flag is always cleared, even when the result is null.
        /// </summary>
        public void ПересчитатьСгозПоКонтрактам()
        {
            if (!_view.Заказчик.IsValid)
            {
                _view.Заказчик.ShowUserValidationResult();
                return;
            }
            if (!_view.Год.IsValid)
            {
                _view.Год.ShowUserValidationResult();
                return;
            }

            decimal? сгоз = GetСгозПоКонтрактам();
            var заказчик = _view.Заказчик.Value;
            var год = _view.Год.Value;
            if (сгоз.HasValue)
            {
                заказчик.SetОбъемЗакупокЗаГод(год, сгоз.Value, false);
            }

            сгозВведенВручную = false;
        }

        private readonly IОпределениеСГОЗPresenter _определениеСГОЗPresenter;

        /// <summary>
        /// Drops the corrections of every indicator at once, unlike the per-indicator overload used
        /// by Refresh.
        /// </summary>
        public void ResetCorrections()
        {
            _dataManager.ClearCorrections();
        }

        /// <summary>
        /// Covers a fixed set of nine indicators (2_1 to 2_6, 5, 6 and 9) regardless of profile.
        /// Corrections for any other indicator are not saved.
        /// </summary>
        private ОтчетСМП.ОтчетСмпSettings ComposeSettings()
        {
            var settings = new ОтчетСМП.ОтчетСмпSettings();

            settings.Стр_2_1 = ComposeCorrection(ПоказательОтчетаСМП.Оборона_2_1);
            settings.Стр_2_2 = ComposeCorrection(ПоказательОтчетаСМП.Кредиты_2_2);
            settings.Стр_2_3 = ComposeCorrection(ПоказательОтчетаСМП.ЕП_выгружаемый_2_3);
            settings.Стр_2_4 = ComposeCorrection(ПоказательОтчетаСМП.АтомнаяЭнергия_2_4);
            settings.Стр_2_5 = ComposeCorrection(ПоказательОтчетаСМП.ЗакрытыйСпособ_2_5);
            settings.Стр_2_6 = ComposeCorrection(ПоказательОтчетаСМП.ЛпИМедизделия_2_6);

            settings.Стр_5 = ComposeCorrection(ПоказательОтчетаСМП.СМП_5);
            settings.Стр_6 = ComposeCorrection(ПоказательОтчетаСМП.ПривлечениеСМП_6);

            settings.Стр_9 = ComposeCorrection(ПоказательОтчетаСМП.Несостоявшиеся_Совсем_9);

            settings.Сумма_2_1 = _dataManager.GetManualSumm(ПоказательОтчетаСМП.Оборона_2_1);
            settings.Сумма_2_2 = _dataManager.GetManualSumm(ПоказательОтчетаСМП.Кредиты_2_2);
            settings.Сумма_2_3 = _dataManager.GetManualSumm(ПоказательОтчетаСМП.ЕП_выгружаемый_2_3);
            settings.Сумма_2_4 = _dataManager.GetManualSumm(ПоказательОтчетаСМП.АтомнаяЭнергия_2_4);
            settings.Сумма_2_5 = _dataManager.GetManualSumm(ПоказательОтчетаСМП.ЗакрытыйСпособ_2_5);
            settings.Сумма_2_6 = _dataManager.GetManualSumm(ПоказательОтчетаСМП.ЛпИМедизделия_2_6);

            settings.Сумма_5 = _dataManager.GetManualSumm(ПоказательОтчетаСМП.СМП_5);
            settings.Сумма_6 = _dataManager.GetManualSumm(ПоказательОтчетаСМП.ПривлечениеСМП_6);

            settings.Сумма_9 = _dataManager.GetManualSumm(ПоказательОтчетаСМП.Несостоявшиеся_Совсем_9);

            return settings;
        }

        /// <summary>
        /// The mirror of ComposeSettings for the same nine indicators. Corrections are replayed
        /// before the manual sums are set.
        /// </summary>
        private void ApplySettings(ОтчетСМП.ОтчетСмпSettings settings)
        {
            _dataManager.ClearCorrections();
            if (settings == null)
            {
                return;
            }

            CorrectData(settings.Стр_2_1, ПоказательОтчетаСМП.Оборона_2_1);
            CorrectData(settings.Стр_2_2, ПоказательОтчетаСМП.Кредиты_2_2);
            CorrectData(settings.Стр_2_3, ПоказательОтчетаСМП.ЕП_выгружаемый_2_3);
            CorrectData(settings.Стр_2_4, ПоказательОтчетаСМП.АтомнаяЭнергия_2_4);
            CorrectData(settings.Стр_2_5, ПоказательОтчетаСМП.ЗакрытыйСпособ_2_5);
            CorrectData(settings.Стр_2_6, ПоказательОтчетаСМП.ЛпИМедизделия_2_6);

            CorrectData(settings.Стр_5, ПоказательОтчетаСМП.СМП_5);
            CorrectData(settings.Стр_6, ПоказательОтчетаСМП.ПривлечениеСМП_6);

            CorrectData(settings.Стр_9, ПоказательОтчетаСМП.Несостоявшиеся_Совсем_9);

            _dataManager.SetManualSumm(ПоказательОтчетаСМП.Оборона_2_1, settings.Сумма_2_1);
            _dataManager.SetManualSumm(ПоказательОтчетаСМП.Кредиты_2_2, settings.Сумма_2_2);
            _dataManager.SetManualSumm(ПоказательОтчетаСМП.ЕП_выгружаемый_2_3, settings.Сумма_2_3);
            _dataManager.SetManualSumm(ПоказательОтчетаСМП.АтомнаяЭнергия_2_4, settings.Сумма_2_4);
            _dataManager.SetManualSumm(ПоказательОтчетаСМП.ЗакрытыйСпособ_2_5, settings.Сумма_2_5);
            _dataManager.SetManualSumm(ПоказательОтчетаСМП.ЛпИМедизделия_2_6, settings.Сумма_2_6);

            _dataManager.SetManualSumm(ПоказательОтчетаСМП.СМП_5, settings.Сумма_5);
            _dataManager.SetManualSumm(ПоказательОтчетаСМП.ПривлечениеСМП_6, settings.Сумма_6);

            _dataManager.SetManualSumm(ПоказательОтчетаСМП.Несостоявшиеся_Совсем_9, settings.Сумма_9);
        }

        /// <summary>
        /// A null correction is skipped. An id present in both lists counts as added. For example,
        /// Added [7, 7, 3] and Excluded [3, 9] add 7 and 3 and exclude only 9.
        /// </summary>
        private void CorrectData(ОтчетСМП.ОтчетСмпSettings.РазделCorrection c, ПоказательОтчетаСМП п)
        {
            if (c == null) return;

            var added = c.Added.WithEnumerable().Distinct();
            var excluded = c.Excluded.WithEnumerable().Except(added).Distinct();
            foreach (var id in added)
            {
                _dataManager.Add(п, id);
            }
            foreach (var id in excluded)
            {
                _dataManager.Exclude(п, id);
            }
        }

        #region Private

        private CustomОтчетСМПЗакупкаDto FindDetailItem(int id) => _dataManager.FindDetailItem(id);

        /// <summary>
        /// Stores only the ЗакупкаId values of the rows added to and excluded from the indicator.
        /// </summary>
        private ОтчетСМП.ОтчетСмпSettings.РазделCorrection ComposeCorrection(ПоказательОтчетаСМП параметр)
        {
            return new ОтчетСМП.ОтчетСмпSettings.РазделCorrection
            {
                Added = _dataManager.GetAddedDetails(параметр).Select(x => x.ЗакупкаId).ToList(),
                Excluded = _dataManager.GetExcludedDetails(параметр).Select(x => x.ЗакупкаId).ToList(),
            };
        }

        /// <summary>
        /// After the manager's open handling, action access is recomputed for each current-profile
        /// list, so the buttons match an initially empty selection.
        /// </summary>
        private void View_ViewShown(object sender, EventArgs e)
        {
            показателиManager.OnFormOpen();
            foreach (var полеОтображения in _профильОтчетаСмпManager.GetПрофильОтчетаСмп().ВсеПоказатели)
            {
                ПоказательControlOnSelectionChanged(полеОтображения);
            }
        }
        #endregion

        /// <summary>
        /// Returns null without a customer or for years below 2000. In auto mode the value
        /// extracted from contract payments is returned unchanged.
        /// </summary>
        private decimal? GetСгозПоКонтрактам()
        {
            var заказчик = _view.Заказчик.Value;
            var год = _view.Год.Value;

            if (заказчик == null || год < 2000)
            {
                return null;
            }

            decimal? сгозПоКонтрактам = null;
            // In manual mode the calculated small volume inside the extracted figure is replaced
            // by the one entered by hand. For example, 1000 extracted, 40 calculated and 60
            // entered gives 1000 − 40 + 60 = 1020. A null extraction stays null, and an empty
            // manual value counts as 0.
            if (_view.МалыйОбъемВручнуюOn.Value)
            {
                // исправляем значение из БД на введенное вручную для МО
                сгозПоКонтрактам = _определениеСГОЗPresenter.ExtractИзОплатКонтрактов(new ОпределениеСГОЗParams(
                    заказчик.Id, заказчик.РеестровыйНомерВСПЗ, год));

                decimal малыйОбъемРассчитанный = allData._2_3_МалыйОбъем;
                if (сгозПоКонтрактам != null)
                {
                    сгозПоКонтрактам = сгозПоКонтрактам - малыйОбъемРассчитанный;
                }
                decimal малыйОбъемВведенный = _view.МалыйОбъемВручнуюValue.Value.GetValueOrDefault();
                if (сгозПоКонтрактам != null)
                {
                    сгозПоКонтрактам = сгозПоКонтрактам + малыйОбъемВведенный;
                }
            }
            else
            {
                сгозПоКонтрактам = _определениеСГОЗPresenter.ExtractИзОплатКонтрактов(new ОпределениеСГОЗParams(
                    заказчик.Id, заказчик.РеестровыйНомерВСПЗ, год));
            }
            return сгозПоКонтрактам;
        }

        #region Views Events

        /// <summary>
        /// Warns the user when the ЕИС login settings check fails; the result is returned either
        /// way.
        /// </summary>
        private bool CheckEisParams(Заказчик заказчик)
        {
            var result = _eisAuthenticationParamsValidatorPresenter.CheckEisParams(заказчик, Закон.ФЗ_44);
            if (!result)
            {
                _messageView.Warning("Логин или пароль в настройках не указаны. Отправка невозможна",
                                "Отправка в ЕИС");
            };
            return result;
        }

        /// <summary>
        /// Stops at the first failing step: demo license, form inputs, calculator validation,
        /// export validation, then ЕИС credentials. Errors always abort; warnings continue only if
        /// the user agrees.
        /// </summary>
        private void ViewOnОтправитьВЕИСClicked(object sender, EventArgs eventArgs)
        {
            if (!_demoLicenseManager.HandleExportForbiddenScenario("Выгрузка отчета по СМП"))
            {
                return;
            }

            CustomОтчетСМПCalculator отчетСМП = GetCalculatorFromUI();
            if (отчетСМП == null)
                return; // выше нотификация о неправильно введенных данных

            if (ЗаполненоНекорректно(отчетСМП))
                return;

            var params1 = new ПараметрыВыгрузкиОтчетаСМП(отчетСМП, _профильОтчетаСмпManager);

            var valid = new ЭкспортОтчетаСМПValidator().Validate(params1);

            if (valid.HasErrors())
            {
                GlobalFormObjects.ShowErrors(valid.ToValidationResult());
                _messageView.Info("Исправьте ошибки перед отправкой");
                return;
            }

            if (valid.HasWarnings())
            {
                GlobalFormObjects.ShowErrors(valid.ToValidationResult());
                if (_messageView.Question("Посмотрите предупреждения. Хотите продолжить отправку?") == false)
                    return;
            }

            if (!CheckEisParams(params1.Calculator.Заказчик))
                return;

            var generator = new ОтчетСМПXmlGenerator(new XmlConstructor());
            var документ = generator.GenerateОтчет(params1);

            // DocumentId is made from the year and customer id, so year 2023 and customer 15 give
            // smp_2023_15.
            var uploadTask = _uploadTaskCreator.Create(new ДокументДляВыгрузкиВЕис
            {
                DocumentId = $"smp_{params1.Calculator.Год}_{params1.Calculator.Заказчик.Id}",
                RequestDocumentName = $"Отчет СМП на {params1.Calculator.Год} год",
                Xml = документ,
                ТипЗагрузки = ТипЗагрузки.ОтчетСМП,
                ЗаказчикId = params1.Calculator.Заказчик.Id
            });
            // The queue receives a predicate that asks LicenseHelper whether upload is allowed for
            // the license and upload type.
            _taskService.PostToQueue(uploadTask, (license, типЗагрузка) => LicenseHelper.ВыгрузкаРазрешена(license, типЗагрузка));

            _messageView.Info("Отчет СМП поставлен в очередь на отправку", "Отправка отчета СМП");

            // Opens the upload history so the user can follow the queued task.
            _uploadInfoPresenterCreator().Run();
        }

        /// <summary>
        /// Returns true when the caller must stop: always on errors, and on warnings only if the
        /// user declines to continue.
        /// </summary>
        private bool ЗаполненоНекорректно(CustomОтчетСМПCalculator calculator)
        {
            var valid = new CustomОтчетСМПValidator().Validate(calculator);

            if (valid.HasErrors())
            {
                GlobalFormObjects.ShowErrors(valid);
                _messageView.Info("Поправьте ошибки перед отправкой");
                return true;
            }

            if (valid.HasWarnings())
            {
                GlobalFormObjects.ShowErrors(valid);
                if (_messageView.Question("Посмотрите предупреждения. Хотите продолжить отправку?") == false)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The dialog starts from the displayed sum if it is valid, otherwise from the rows'
        /// computed total, and accepts values from 0 up to decimal.MaxValue. Cancelling changes
        /// nothing; otherwise the value is displayed, the manager is notified and it is then stored
        /// as the manual sum.
        /// </summary>
        private void ПоказательControlOnEditSum(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            var control = _view.GetПоказательControl(показательОтчетаСМП);

            decimal значение = control.Сумма.IsValid ? control.Сумма.Value : _dataManager.GetDetails(показательОтчетаСМП).Sum(x => x.GetСуммаПоПоказателю(показательОтчетаСМП));

            if (!ВыбратьDecimalDialog.Выбрать(ref значение, 0, decimal.MaxValue, "Введите число:", "Введите число", _view))
                return;

            control.Сумма.Value = значение;
            показателиManager.OnИзменениеСуммыНадТаблицейКонтрактов();
            _dataManager.SetManualSumm(показательОтчетаСМП, значение);
        }

        /// <summary>
        /// Open needs exactly one selected row and Remove needs at least one, while Add and Refresh
        /// stay enabled.
        /// </summary>
        private void ПоказательControlOnSelectionChanged(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            var control = _view.GetПоказательControl(показательОтчетаСМП);
            var selectionCount = control.GetSelection().Count;

            control.SetActionAccess(CustomОтчетСМПListControlActions.Open, selectionCount == 1);
            control.SetActionAccess(CustomОтчетСМПListControlActions.Add, true);
            control.SetActionAccess(CustomОтчетСМПListControlActions.Remove, selectionCount > 0);
            control.SetActionAccess(CustomОтчетСМПListControlActions.Refresh, true);
        }

        /// <summary>
        /// Only the first selected row is opened, in a newly created editor.
        /// </summary>
        private void ПоказательControlOnOpenClicked(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            var закупка = _view.GetПоказательControl(показательОтчетаСМП).GetSelection().FirstOrDefault();
            if (закупка != null)
            {
                var editor = _закупкаEditorProvider();
                editor.StartEdit(закупка.ЗакупкаId);
            }
        }

        /// <summary>
        /// Excludes the selected rows and reloads the list. A valid displayed sum is reduced by the
        /// removed rows, which keeps a manual offset: a sum of 500 minus removed rows worth 120
        /// gives 380. An invalid sum is recomputed from the remaining rows.
        /// </summary>
        private void ПоказательControlOnRemoveClicked(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            var control = _view.GetПоказательControl(показательОтчетаСМП);
            var selection = control.GetSelection();

            foreach (var rowData in selection)
            {
                _dataManager.Exclude(показательОтчетаСМП, rowData.ЗакупкаId);
            }

            var newList = _dataManager.GetDetails(показательОтчетаСМП);

            control.UpdateList(newList);

            if (control.Сумма.IsValid)
                control.Сумма.Value -= selection.Sum(x => x.GetСуммаПоПоказателю(показательОтчетаСМП));
            else
                control.Сумма.Value = newList.Sum(x => x.GetСуммаПоПоказателю(показательОтчетаСМП));

            показателиManager.OnДобавлениеИлиУдалениеКонтракта();
        }

        /// <summary>
        /// Requires all inputs to be valid, with messages shown. It drops this indicator's
        /// corrections and overwrites the displayed sum with the total of the reloaded rows.
        /// </summary>
        private void ПоказательControlOnRefreshClicked(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            if (!AllValid())
            {
                return;
            }
            _dataManager.ClearCorrections(показательОтчетаСМП); // сбрасываем добавленные ранее закупки

            var control = _view.GetПоказательControl(показательОтчетаСМП);
            var newList = _dataManager.GetDetails(показательОтчетаСМП);

            control.Сумма.Value = newList.Sum(x => x.GetСуммаПоПоказателю(показательОтчетаСМП));
            control.UpdateList(newList);

            показателиManager.OnОбновитьСписокКонтрактовОдногоПоказателя();
        }

        /// <summary>
        /// Offers a multiselect list of rows not yet in the indicator, keyed by ЗакупкаId. Anything
        /// but OK leaves the data unchanged.
        /// </summary>
        private void AddКонтракт(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            IGenericListView<CustomОтчетСМПЗакупкаDto> GenericListViewProvider(ПоказательОтчетаСМП g)
            {
                var view = new GenericListView<CustomОтчетСМПЗакупкаDto>
                {
                    ShowCaption = true,
                    Caption = "Выберите закупки, которые должны быть учтены при формировании отчета СМП",
                    ViewTitle = "Выберите закупки"
                };

                view.Setup(CustomОтчетСМПColumnBuilderFactory.CreateColumnBuilder(g), x => x.ЗакупкаId, multiselect: true);
                return view;
            }

            if (!AllValid())
            {
                return;
            }

            using (var view = GenericListViewProvider(показательОтчетаСМП))
            {
                view.Fill(_dataManager.GetDetailsExcept(показательОтчетаСМП));

                if (view.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                foreach (var rowData in view.Result)
                {
                    _dataManager.Add(показательОтчетаСМП, rowData.ЗакупкаId);
                }

                var all = _dataManager.GetDetails(показательОтчетаСМП);
                var control = _view.GetПоказательControl(показательОтчетаСМП);
                // A valid displayed sum is increased by the chosen rows, keeping any manual
                // offset; otherwise it is recomputed from all rows. The using block disposes the
                // dialog on every path.
                if (control.Сумма.IsValid)
                    control.Сумма.Value += view.Result.Sum(x => x.GetСуммаПоПоказателю(показательОтчетаСМП));
                else
                    control.Сумма.Value = all.Sum(x => x.GetСуммаПоПоказателю(показательОтчетаСМП));

                control.UpdateList(all);

                показателиManager.OnДобавлениеИлиУдалениеКонтракта();
            }
        }

        /// <summary>
        /// Failures to open the instruction link are shown in a dialog and not propagated.
        /// </summary>
        private void ViewOnИнструкцияClicked(object sender, EventArgs eventArgs)
        {
            try
            {
                UrlHelper.OpenUrl(LinkType.SPRAVKA_SMP);
            }
            catch (Exception ex)
            {
                ExceptionDialog.ShowException(ex, "Не удалось показать инструкцию");
            }
        }

        /// <summary>
        /// Runs the same input and calculator validation as sending, without the license or ЕИС
        /// checks, and fills the current profile's template.
        /// </summary>
        private void ViewЭкспортироватьВExcelClicked(object sender, EventArgs e)
        {
            CustomОтчетСМПCalculator отчетСМП = GetCalculatorFromUI();
            if (отчетСМП == null)
                return; // выше нотификация о неправильно введенных данных

            if (ЗаполненоНекорректно(отчетСМП))
                return;

            Statistics.Event("Report", "SMP report", "Generate report");

            var data = new ExcelОтчетСмпData(отчетСМП, _профильОтчетаСмпManager);
            var reportBuilder = new ExcelОтчетСМПService(data);
            _отчетыXlsService.СформироватьИСохранитьОтчетВExcel(() => reportBuilder.CreateReport("отчетСМП"),_профильОтчетаСмпManager.GetПрофильОтчетаСмп().TemplateFileName);
        }

        /// <summary>
        /// Returns null when any validated input is invalid; showUserValidationResult controls
        /// whether the messages are displayed. Расшифровка gets one entry per indicator of the
        /// current profile.
        /// </summary>
        private CustomОтчетСМПCalculator GetCalculatorFromUI(bool showUserValidationResult = true)
        {
            if (!AllValid(showUserValidationResult))
                return null;
            var calculator = new CustomОтчетСМПCalculator
            {
                Заказчик = _view.Заказчик.Value,
                ЗаказчикОргПравоваяФормаОписание = GetОргПравоваяФормаОписание(_view.Заказчик.Value),
                Год = _view.Год.Value,
                СгозВручную = сгозВведенВручную ? _view.АвтоПоказателиView.СгозВручную.Value : null,
                СгозАвто = GetСгозПоКонтрактам(),
                ОбъемЗакупокУЕППоПунктамНевыгружаемымНаООС = GetМалыйОбъемValue(),
            };
            calculator.Расшифровка = _профильОтчетаСмпManager.GetПрофильОтчетаСмп().ВсеПоказатели
                .ToDictionary(x => x, GetРасшифровкаFormUI);
            return calculator;
        }

        /// <summary>
        /// Manual mode gives the entered amount, with empty meaning 0. Otherwise it gives the
        /// calculated amount, or 0 before any data has been loaded.
        /// </summary>
        private decimal GetМалыйОбъемValue() => _view.МалыйОбъемВручнуюOn.Value
                ? _view.МалыйОбъемВручнуюValue.Value.GetValueOrDefault()
                : allData?._2_3_МалыйОбъем ?? 0;

        /// <summary>
        /// Returns null for a null customer or for an org-form code with no matching element.
        /// </summary>
        private string GetОргПравоваяФормаОписание(Заказчик заказчик)
        {
            if (заказчик == null) return null;

            return _оргПравоваяФормаService.GetЭлемент(заказчик.ОргПравоваяФормаКод)?.Описание;
        }

        /// <summary>
        /// A manual indicator that the view marks as excluded gets an empty list with no Сумма set.
        /// Otherwise the rows from _dataManager are paired with the displayed sum.
        /// </summary>
        private CustomРасшифровкаПоказателяОтчетаСМП GetРасшифровкаFormUI(ПоказательОтчетаСМП показательОтчетаСМП)
        {
            if (_view.IsРучныеПоказателиExcluded(показательОтчетаСМП))
            {
                return new CustomРасшифровкаПоказателяОтчетаСМП(new List<CustomОтчетСМПЗакупкаDto>(), показательОтчетаСМП);
            }
            return new CustomРасшифровкаПоказателяОтчетаСМП(_dataManager.GetDetails(показательОтчетаСМП), показательОтчетаСМП)
            {
                Сумма = _view.GetПоказательControl(показательОтчетаСМП).Сумма.Value
            };
        }

        /// <summary>
        /// Does not stop at the first failure, so every invalid input shows its message at once. An
        /// empty list counts as valid.
        /// </summary>
        private bool AllValid(bool showUserValidationResult = true)
        {
            var allValid = true;
            foreach (var dataSource in _dataSourcesWithValidations)
            {
                if(showUserValidationResult)
                    dataSource.ShowUserValidationResult();
                if (!dataSource.IsValid)
                {
                    allValid = false;
                }
            }
            return allValid;
        }

        #endregion
    }
}
