/*
 * Runs a report form with one tab per indicator (ПоказательОтчетаСМП223): each tab shows a list of
 * procurement details and a sum, and a shared Смп223FormDataManager holds the data behind all of
 * them. The constructor wires each tab's buttons and the year and customer fields. ЗагрузитьДанные
 * pulls the details from the remote service into the data manager, and
 * ВывестиДанныеНаВкладкиПоказателей pushes per-tab sums and lists back to the view. The add,
 * remove, edit and refresh handlers change the data manager first, then adjust the tab's sum and
 * tell показателиManager. The manager's state is saved and restored as JSON per customer and year,
 * and Excel export builds a calculator from the current UI, validates it and writes the report.
 */
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.FZ44.Export;
using Costs.Infrastructure.Настройки;
using Costs.NetUtils;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Presentation.Forms.ИсторияВыгрузокВЕис;
using Costs.Presentation.Licensing;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Presenters.ОтправкаНаООС;
using Costs.Presentation.View;
using Costs.Presentation.View.Dialogs;
using Costs.Presentation.View.Editors;
using Costs.Presentation.View.ListControls;
using Costs.Statistic;
using Costs.Tools;
using Costs.Tools.Core;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls.GenericListView;
using Mirivex.Presentation;
using Mirivex.Excel;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Presentation.Отчеты.СмпОтчет;

namespace Costs.Presentation.Forms.Отчеты.СМП223
{
    public class CustomОтчетСМП223Presenter : BasePresenter, IRunable, IСмп223UiService
    {
        /// <summary>
        /// The single store behind every tab. It keeps the loaded details, the per-indicator
        /// additions and exclusions, manual sums and corrections, and its whole state round-trips
        /// through InternalStateJson when the report is saved and loaded.
        /// </summary>
        private readonly Смп223FormDataManager _dataManager = new Смп223FormDataManager();

        private readonly ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаService;

        private readonly IОтчетыNpoiService _отчетыXlsService;
        private readonly ICustomОтчетСМП223View _view;
        private readonly IMessageView _messageView;
        private readonly IОтчетСМП223RemoteService _отчетСМПRemoteService;
        private readonly IUploadTaskService _taskService;
        private readonly Func<IЗакупкаEditor> _закупкаEditorProvider;
        private readonly Func<ИсторияВыгрузокPresenter> _uploadInfoPresenterCreator;
        private readonly DemoLicenseManager _demoLicenseManager;
        private readonly UploadTaskCreator _uploadTaskCreator;
        private readonly IList<IDataSource> _dataSourcesWithValidations;
        private readonly EisAuthenticationParamsValidatorPresenter _eisAuthenticationParamsValidatorPresenter;
        private readonly IОпределениеСГОЗPresenter _определениеСГОЗPresenter;

        /// <summary>
        /// Receives this presenter. It is notified on form open and close, customer or year change,
        /// the Update button, sum edits, and contract add, remove and refresh.
        /// </summary>
        private readonly Смп223ПоказателиManager показателиManager;
        private bool сгозВведенВручную;
        /// <summary>
        /// Last result of GetDetails, kept after its detail DTOs and расшифровка are handed to the
        /// data manager.
        /// </summary>
        private CustomОтчетСМП223AllData allData;

        private StringPresenterId _presenterId = (StringPresenterId)"Отчет СМП 223";

        public CustomОтчетСМП223Presenter(
            PresenterId id,
            ICustomОтчетСМП223View view,
            IMessageView messageView,
            IОтчетСМП223RemoteService отчетСМПRemoteService,
            Func<IЗакупкаEditor> закупкаEditorProvider,
            Func<IЗаказчикEditor> заказчикEditorProvider,
            IUploadTaskService taskService,
            Func<ИсторияВыгрузокPresenter> uploadInfoPresenterCreator,
            DemoLicenseManager demoLicenseManager,
            IFileService fileService,
            IНастройкиЕИС настройкиЕис,
            ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService,
            OkeiService okeiService,
            ITenderPlan20Service tenderPlan20Service,
            IЗагрузкаПланГрафикаService загрузкаПланГрафикаService,
            IСпособЗакупкиService способЗакупкиService,
            IЗакупкаDtoService закупкаDtoService,
            IОтчетыNpoiService отчетыXlsService) : base(id, view)
        {
            _view = view;
            _отчетСМПRemoteService = отчетСМПRemoteService;
            _закупкаEditorProvider = закупкаEditorProvider;
            _taskService = taskService;
            _uploadInfoPresenterCreator = uploadInfoPresenterCreator;
            _messageView = messageView;
            _demoLicenseManager = demoLicenseManager;
            _eisAuthenticationParamsValidatorPresenter = new EisAuthenticationParamsValidatorPresenter(настройкиЕис, заказчикEditorProvider);
            _оргПравоваяФормаService = оргПравоваяФормаService;
            _отчетыXlsService = отчетыXlsService;
            _uploadTaskCreator = new UploadTaskCreator(fileService, GlobalFormObjects.UserName);
            показателиManager = new Смп223ПоказателиManager(this);

            _определениеСГОЗPresenter = new ОпределениеСГОЗПоXmlPresenter(() => new ОпределениеСГОЗПоXmlView(),
                okeiService, tenderPlan20Service, загрузкаПланГрафикаService, способЗакупкиService,
                закупкаDtoService);


            // Year and customer come first; the loop below appends each indicator's sum field, so
            // AllValid and Run cover those as well.
            _dataSourcesWithValidations = new List<IDataSource>()
            {
                view.Год,
                view.Заказчик,
            };

            // For every indicator, register its sum for validation, hide Refresh where
            // НетИнформацииЭЭ holds, and hook the tab's events. Each lambda captures its own
            // iteration's показатель, because a C# foreach variable is fresh per pass.
            foreach (var показатель in EnumHelper<ПоказательОтчетаСМП223>.GetValues())
            {
                var control = view.GetПоказательControl(показатель);
                _dataSourcesWithValidations.Add(control.Сумма);

                control.SetActionVisibility(CustomОтчетСМП223ListControlActions.Refresh, !показатель.НетИнформацииЭЭ());

                control.OpenClicked += (sender, args) => ПоказательControlOnOpenClicked(показатель);
                control.AddClicked += (sender, args) => AddКонтракт(показатель);
                // A user refresh passes true, so that indicator's corrections are cleared before
                // recomputing. Selection changes pass true, so a НетИнформацииЭЭ tab also
                // refreshes ВсеДоговорыБезИсключений.
                control.RefreshClicked += (sender, args) => ПоказательControlOnRefreshClicked(показатель, true);
                control.RemoveClicked += (sender, args) => ПоказательControlOnRemoveClicked(показатель);
                control.SelectionChanged += (sender, args) => ПоказательControlOnSelectionChanged(показатель, true);
                control.EditSum += (sender, args) => ПоказательControlOnEditSum(показатель);
            }

            Closed += (_, _) => показателиManager.OnFormClose();
            view.ЭкспортироватьВExcelClicked += ViewЭкспортироватьВExcelClicked;
            view.ИнструкцияClicked += ViewOnИнструкцияClicked;
            view.ViewShown += View_ViewShown;

            // A change to either year or customer goes to the same manager handler.
            _view.Год.ValueChanged += (s, a) => показателиManager.OnChangeЗаказчикOrYear();
            _view.Заказчик.ValueChanged += (s, a) => показателиManager.OnChangeЗаказчикOrYear();

            _view.UpdateClicked += (s, a) => показателиManager.OnRefresh();
        }

        public void Run()
        {
            // If OnOpening refuses, nothing is reset, no statistic is sent and no tab is shown.
            if (!OnOpening())
                return;

            Statistics.Event("Report", "SMP report", "Show view");

            // Resets year, customer and every indicator sum to defaults before the tab appears.
            foreach (var ds in _dataSourcesWithValidations)
                ds.ResetToDefault();

            _view.ShowInTab();
        }

        public override PresenterId PresenterId => _presenterId;

        public void ЗагрузитьСохраненныйОтчет()
        {
            // Returns silently, with no validation messages. A year below 2000 is also treated as
            // not chosen.
            if (!_view.Заказчик.IsValid || !_view.Год.IsValid)
                return;

            var заказчик = _view.Заказчик.Value;
            var год = _view.Год.Value;

            if (заказчик == null || год < 2000)
                return;

            // With no saved report, a fresh unsaved one for the same customer and year is used, so
            // the data manager still gets its state assigned from that object.
            var отчетСмп223 = _отчетСМПRemoteService.Get(заказчик, год) ?? new ОтчетСМП223
            {
                Год = _view.Год.Value,
                Заказчик = _view.Заказчик.Value,
            };

            _dataManager.InternalStateJson = отчетСмп223.FormDataManagerInternalStateJson;
        }

        public void ЗагрузитьДанные()
        {
            // Unlike loading a saved report, this shows validation to the user and checks the
            // customer before the year, stopping at the first invalid field.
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

            allData = _отчетСМПRemoteService.GetDetails(_view.Заказчик.Value, _view.Год.Value);

            // The predicate handed over with the DTOs is true only for a positive
            // ФактическиОплаченоВГоду; a DTO with 0 paid in the year fails it.
            _dataManager.SetAllDtos(allData.AllDetailDtos, dto => dto.ФактическиОплаченоВГоду > 0);
            _dataManager.SetOriginalРасшифровка(allData.Расшифровка);
            // ВсеДоговорыБезИсключений alone gets an extra filter, whose provider reads the manual
            // procurement IDs from the view.
            _dataManager.SetCustomFilter(ПоказательОтчетаСМП223.ВсеДоговорыБезИсключений, new ExcludeFilterDetailsПоПоказателям(new РучныеЗакупкаIdsFromViewProvider(_view)));
        }

        public void ВывестиДанныеНаВкладкиПоказателей()
        {
            // обновляем данные по показателям
            foreach (ПоказательОтчетаСМП223 показательОтчетаСМП in EnumHelper<ПоказательОтчетаСМП223>.GetValues())
            {
                var tabControl = _view.GetПоказательControl(показательОтчетаСМП);
                var details = _dataManager.GetDetails(показательОтчетаСМП);

                // A manual sum wins over the computed one. For example, details totalling 1200
                // with a manual sum of 1000 show 1000; with no manual sum they show 1200.
                decimal? manualSumm = _dataManager.GetManualSumm(показательОтчетаСМП);
                if (manualSumm.HasValue)
                {
                    tabControl.Сумма.Value = manualSumm.Value;
                }
                else
                {
                    tabControl.Сумма.Value = details.Sum(x => x.GetСуммаПоПоказателю(показательОтчетаСМП));
                }
                tabControl.UpdateList(details);

                // The activator is only switched on here, for НетИнформацииЭЭ indicators that have
                // details. Nothing in this loop switches it off.
                if (показательОтчетаСМП.НетИнформацииЭЭ() && details.Any())
                {
                    _view.SetActivator(true, показательОтчетаСМП);
                }
            }
        }

        public void СохранитьОтчет()
        {
            var заказчик = _view.Заказчик.Value;
            var год = _view.Год.Value;
            // This guard rejects only year 0, while loading rejects any year below 2000.
            if (заказчик == null || год == 0)
                return;

            // The existing record is fetched, so only its state JSON is replaced and its other
            // fields are saved as they were.
            var отчетСМП = _отчетСМПRemoteService.Get(заказчик, год) ?? new ОтчетСМП223
            {
                Год = год,
                Заказчик = заказчик,
            };

            отчетСМП.FormDataManagerInternalStateJson = _dataManager.InternalStateJson;
            _отчетСМПRemoteService.SaveOrUpdate(отчетСМП);
        }

        public void UpdateАвтовычисляемыеПоказатели()
        {
            // Passes false, so recalculation does not pop up validation. When inputs are invalid
            // the calculator is null and goes to UpdateView as is.
            var calculator = GetCalculatorFromUI(false);

            _view.АвтоПоказателиView.UpdateView(calculator, сгозВведенВручную);
        }

        public void ResetCorrections()
        {
            // Clears corrections for every indicator at once, unlike the refresh handler, which
            // clears only one.
            _dataManager.ClearCorrections();
        }

        private void View_ViewShown(object sender, EventArgs e)
        {
            // After the manager's open handling, sets button access on every tab. It passes false
            // so no cascading refresh of ВсеДоговорыБезИсключений runs during opening.
            показателиManager.OnFormOpen();

            foreach (var показательОтчетаСМП in (ПоказательОтчетаСМП223[])Enum.GetValues(typeof(ПоказательОтчетаСМП223)))
                ПоказательControlOnSelectionChanged(показательОтчетаСМП, false);
        }

        private decimal? GetСгозПоКонтрактам()
        {
            var заказчик = _view.Заказчик.Value;
            int год = _view.Год.Value;

            if (заказчик == null || год < 2000)
                return null;

            var сгозParams = new ОпределениеСГОЗParams(заказчик.Id, заказчик.РеестровыйНомерВСПЗ, год);
            return _определениеСГОЗPresenter.ExtractИзОплатКонтрактов(сгозParams);
        }

        /// <summary>
        /// Returns true when the export must stop. Errors always stop it, while warnings stop it
        /// only if the user declines to continue.
        /// </summary>
        private bool ЗаполненоНекорректно(CustomОтчетСМП223Calculator calculator)
        {
            var validator = new CustomОтчетСМП223Validator();
            ValidationResult validationResult = validator.Validate(calculator);

            if (validationResult.HasErrors())
            {
                GlobalFormObjects.ShowErrors(validationResult);
                _messageView.Info("Поправьте ошибки перед отправкой", null);
                return true;
            }

            if (validationResult.HasWarnings())
            {
                GlobalFormObjects.ShowErrors(validationResult);

                bool ok = _messageView.Question("Посмотрите предупреждения. Хотите продолжить отправку?", null, true);
                if (!ok)
                    return true;
            }

            return false;
        }

        private void ПоказательControlOnEditSum(ПоказательОтчетаСМП223 показательОтчетаСМП)
        {
            var control = _view.GetПоказательControl(показательОтчетаСМП);
            // The dialog starts from the field's value when valid, otherwise from the sum
            // recomputed over the tab's details.
            var defaultValue = control.Сумма.IsValid ? control.Сумма.Value : _dataManager.GetDetails(показательОтчетаСМП).Sum(x => x.GetСуммаПоПоказателю(показательОтчетаСМП));

            // Allowed range is 0 to decimal.MaxValue. On cancel the field, the manager and the
            // stored manual sum stay unchanged.
            if (ВыбратьDecimalDialog.Выбрать(ref defaultValue, 0, decimal.MaxValue, "Введите число:", "Введите число", _view))
            {
                control.Сумма.Value = defaultValue;
                показателиManager.OnИзменениеСуммыНадТаблицейКонтрактов();
                _dataManager.SetManualSumm(показательОтчетаСМП, defaultValue);
            }
        }

        private void ПоказательControlOnSelectionChanged(ПоказательОтчетаСМП223 показательОтчетаСМП, bool refreshВсеДоговорыБезИсключений)
        {
            var control = _view.GetПоказательControl(показательОтчетаСМП);
            // Open needs exactly one selected row and Remove needs one or more, while Add and
            // Refresh stay enabled.
            int count = control.GetSelection().Count;

            control.SetActionAccess(CustomОтчетСМП223ListControlActions.Open, count == 1);
            control.SetActionAccess(CustomОтчетСМП223ListControlActions.Add, true);
            control.SetActionAccess(CustomОтчетСМП223ListControlActions.Remove, count > 0);
            control.SetActionAccess(CustomОтчетСМП223ListControlActions.Refresh, true);

            // Selecting rows on a НетИнформацииЭЭ tab recomputes ВсеДоговорыБезИсключений without
            // clearing that tab's corrections.
            if (показательОтчетаСМП.НетИнформацииЭЭ() && refreshВсеДоговорыБезИсключений)
                ПоказательControlOnRefreshClicked(ПоказательОтчетаСМП223.ВсеДоговорыБезИсключений, clearCorrections: false);

            // The two Пункт27 over-400 tabs are shown only while at least one row is selected on
            // the ОпасныеПроизводственныеОбъекты400млн tab; a count of 0 hides them.
            if (показательОтчетаСМП == ПоказательОтчетаСМП223.ОпасныеПроизводственныеОбъекты400млн)
            {
                var faded = count <= 0;
                _view.SetTabVisible(ПоказательОтчетаСМП223.ДоговорыСмспПункт27Свыше400, !faded);
                _view.SetTabVisible(ПоказательОтчетаСМП223.ДоговорыМикроПункт27Свыше400, !faded);
            }
        }

        private void ПоказательControlOnOpenClicked(ПоказательОтчетаСМП223 показательОтчетаСМП)
        {
            var control = _view.GetПоказательControl(показательОтчетаСМП);
            var details = control.GetSelection();

            // Only the first selected row is opened; the Open action is enabled only for a single
            // selection anyway.
            var selected = details.FirstOrDefault(); // пока тут только одна но на всякий случай верну первую

            if (selected != null)
                _закупкаEditorProvider().StartEdit(selected.ЗакупкаId);
        }

        private void ПоказательControlOnRemoveClicked(ПоказательОтчетаСМП223 показательОтчетаСМП)
        {
            var control = _view.GetПоказательControl(показательОтчетаСМП);
            var selectedDetails = control.GetSelection();

            // Each selected procurement is excluded from this indicator only, and the list is then
            // reloaded from the manager.
            foreach (var detailDto in selectedDetails)
                _dataManager.Exclude(показательОтчетаСМП, detailDto.ЗакупкаId);

            var сurrentDetailsData = _dataManager.GetDetails(показательОтчетаСМП);
            control.UpdateList(сurrentDetailsData);

            // A valid sum is adjusted by what was removed, so 1000 minus rows of 200 and 50 gives
            // 750 and a manual figure keeps its offset. An invalid sum is rebuilt from the
            // remaining rows.
            if (control.Сумма.IsValid)
                control.Сумма.Value -= selectedDetails.Sum(x => x.GetСуммаПоПоказателю(показательОтчетаСМП));
            else
                control.Сумма.Value = сurrentDetailsData.Sum(x => x.GetСуммаПоПоказателю(показательОтчетаСМП));

            показателиManager.OnДобавлениеИлиУдалениеКонтракта();
        }

        private void ПоказательControlOnRefreshClicked(ПоказательОтчетаСМП223 показательОтчетаСМП, bool clearCorrections)
        {
            // AllValid shows messages, and any invalid year, customer or indicator sum aborts the
            // refresh.
            if (!AllValid())
                return;

            if (clearCorrections)
                _dataManager.ClearCorrections(показательОтчетаСМП);

            var control = _view.GetПоказательControl(показательОтчетаСМП);
            var detailDtos = _dataManager.GetDetails(показательОтчетаСМП);

            // Overwrites the field with the computed total, replacing any manually entered figure
            // shown there.
            control.Сумма.Value = detailDtos.Sum(x => x.GetСуммаПоПоказателю(показательОтчетаСМП));
            control.UpdateList(detailDtos);

            показателиManager.OnОбновитьСписокКонтрактовОдногоПоказателя();
        }

        private void AddКонтракт(ПоказательОтчетаСМП223 показательОтчетаСМП)
        {
            // Builds a selection list whose columns depend on the indicator, keyed by ЗакупкаId.
            IGenericListView<CustomОтчетСМП223ЗакупкаDto> GenericListViewProvider(ПоказательОтчетаСМП223 g)
            {
                var view = new GenericListView<CustomОтчетСМП223ЗакупкаDto>
                {
                    ShowCaption = true,
                    Caption = "Выберите закупки, которые должны быть учтены при формировании отчета СМП",
                    ViewTitle = "Выберите закупки",
                };

                view.Setup(CustomОтчетСМП223ColumnBuilderFactory.CreateColumnBuilder(g), x => x.ЗакупкаId, true);
                return view;
            }

            if (!AllValid())
                return;

            // создаем вьюху выбора документа
            using (var view = GenericListViewProvider(показательОтчетаСМП))
            {
                // заполняем данными
                view.Fill(_dataManager.GetDetailsExcept(показательОтчетаСМП));

                // запускаем окно на выполнение
                if (view.ShowDialog() != DialogResult.OK)
                    return;

                // Each chosen procurement is added to this indicator. The sum then grows
                // incrementally when valid, so 750 plus a chosen 100 gives 850; otherwise it is
                // rebuilt from the full list.
                foreach (var detailsToAdd in view.Result)
                    _dataManager.Add(показательОтчетаСМП, detailsToAdd.ЗакупкаId);

                var allDetailsData = _dataManager.GetDetails(показательОтчетаСМП);
                var control = _view.GetПоказательControl(показательОтчетаСМП);

                if (control.Сумма.IsValid)
                    control.Сумма.Value += view.Result.Sum(x => x.GetСуммаПоПоказателю(показательОтчетаСМП));
                else
                    control.Сумма.Value = allDetailsData.Sum(x => x.GetСуммаПоПоказателю(показательОтчетаСМП));

                control.UpdateList(allDetailsData);

                показателиManager.OnДобавлениеИлиУдалениеКонтракта();
            }
        }

        private void ViewOnИнструкцияClicked(object sender, EventArgs eventArgs)
        {
            // A failure to open the help link is shown in a dialog instead of escaping the event
            // handler.
            try
            {
                UrlHelper.OpenUrl(LinkType.SPRAVKA_SMP);
            }
            catch (Exception ex)
            {
                ExceptionDialog.ShowException(ex, "Не удалось показать инструкцию");
            }
        }

        private void ViewЭкспортироватьВExcelClicked(object sender, EventArgs e)
        {
            // A null calculator means invalid inputs, already shown to the user. The statistic is
            // sent only after validation passes.
            var calculator = GetCalculatorFromUI();
            if (calculator == null)
                return;

            if (ЗаполненоНекорректно(calculator))
                return;

            Statistics.Event("Report", "SMP223 report", "Generate report");

            var customОтчетСмп223Data = new ExcelОтчетСмп223Data(calculator);
            var reportBuilder = new ExcelОтчетСМП223Service(customОтчетСмп223Data);

            // Generation and saving are delegated: the report builder's CreateReport and its
            // template file name go to the Excel service.
            _отчетыXlsService.СформироватьИСохранитьОтчетВExcel(reportBuilder.CreateReport, reportBuilder.TemplateFileName);
        }

        private CustomОтчетСМП223Calculator GetCalculatorFromUI(bool showUserValidationResult = true)
        {
            if (!AllValid(showUserValidationResult))
                return null;

            // Each indicator's расшифровка combines the manager's current details with the sum now
            // in its tab field, so manual edits to the field reach the report.
            var calculator = new CustomОтчетСМП223Calculator
            {
                Заказчик = _view.Заказчик.Value,
                ЗаказчикОргПравоваяФормаОписание = GetОргПравоваяФормаОписание(_view.Заказчик.Value),
                Год = _view.Год.Value,
                Расшифровка = EnumHelper<ПоказательОтчетаСМП223>.GetValues().ToDictionary(
                    x => x,x => new CustomРасшифровкаПоказателяОтчетаСМП223(_dataManager.GetDetails(x), x, _view.Год.Value)
                    {
                        СуммаВсеЗаключеныеВОтчетномГоду = _view.GetПоказательControl(x).Сумма.Value,
                    })
            };

            return calculator;
        }

        private string GetОргПравоваяФормаОписание(Заказчик заказчик)
        {
            // A null customer, or a code the lookup does not resolve, yields null.
            return заказчик is null ? null : _оргПравоваяФормаService.GetЭлемент(заказчик.ОргПравоваяФормаКод)?.Описание;
        }

        private bool AllValid(bool showUserValidationResult = true)
        {
            // Every source is checked and, when requested, shows its message before the result is
            // returned, so all invalid fields are highlighted together rather than only the first.
            var result = true;
            foreach (IDataSource dataSource in _dataSourcesWithValidations)
            {
                if (showUserValidationResult)
                    dataSource.ShowUserValidationResult();

                if (!dataSource.IsValid)
                    result = false;
            }

            return result;
        }
    }
}
