/*
 * Presenter for the purchase import form. It starts a server-side search job, polls it on the
 * control's timer until it completes or faults, and shows the found rows. It then starts a load
 * job for the rows the user picked and polls that job the same way. A private State value gates
 * every action, and _serverJobId holds the current job: first the search job, then the load job.
 * Before the load starts, 223-law contracts among the selection are passed to Import223LkService.
 * Form settings are restored in the constructor and persisted on close and before saving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Presentation.Events;
using Costs.Presentation.Forms.FormManagers;
using Costs.Presentation.Forms.ЗагрузкаЗакупокИзЕис;
using Costs.Presentation.Presenters.Dialogs;
using Costs.Statistic;
using Costs.UpdateUtilititiesLib;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ИмпортЗакупокИзЕис
{
    /// <summary>
    /// Wires itself to the control's events in the constructor. All later work is driven by those
    /// events and by the timer ticks.
    /// </summary>
    internal class ЗагрузкаЗакупокИзЕисПоискPresenter
    {
        private readonly IUIFactory ui;
        private readonly FormManager formManager;
        private readonly IЗагрузкаЗакупокИзЕисПоискControl загрузкаЗакупокИзЕисПоискControl;
        private readonly ILog logger;
        private readonly IPersister<ЗагрузкаЗакупокИзЕисПоискConfig> configPersister;
        private readonly Import223LkService import223LkService;
        private readonly IЗагрузкаЗакупокИзЕисService загрузкаЗакупокИзЕисService;
        /// <summary>
        /// Log sink named "AllImport". It is also handed to the 223 execution and supplier services
        /// built in the constructor.
        /// </summary>
        private IObjectLoggingService _objectLoggingService;

        private readonly bool _заказчики;
        /// <summary>
        /// Earliest time the next poll in UpdateState may run.
        /// </summary>
        private System.DateTime _nextCheckTime;
        /// <summary>
        /// Time of the last cancel. StartSearch ignores requests that arrive within one second of
        /// it.
        /// </summary>
        private DateTime _canceledAtTime = DateTime.MinValue;

        /// <summary>
        /// Set by Closing. A search fault that arrives after this is recorded in the state but no
        /// longer shown.
        /// </summary>
        private bool _closing;
        private State _state;

        /// <summary>
        /// Search results keyed by ImportResultItemGuid. The map is rebuilt when a search
        /// completes, and StartSaving looks up the selected rows by their ImportResultGuid.
        /// </summary>
        private Dictionary<string, ЗакупкаCorrespondence> _correspondences = new Dictionary<string, ЗакупкаCorrespondence>();
        private ПоискЗакупокResult _поискЗакупокResult;
        private List<ЗакупкаInfo> _importedЗакупкаInfos = new List<ЗакупкаInfo>();
        private ЗагрузкаЗакупокJobReport _загрузкаJobReport;
        /// <summary>
        /// Guards TimerTick against re-entry while an awaited UpdateState is still running.
        /// </summary>
        private bool _timerLock;
        /// <summary>
        /// Id of the active server job. It holds the search job id and is replaced by the load job
        /// id once a load starts; Closing and the fault paths discard whatever it holds.
        /// </summary>
        private string _serverJobId;
        private IEventBus _eventBus;

        public ЗагрузкаЗакупокИзЕисПоискPresenter(IUIFactory ui,
            IЗагрузкаЗакупокИзЕисПоискControl импортЗакупокИзЕисПоискControl)
        {
            this.ui = ui;
            загрузкаЗакупокИзЕисService = ui.ServiceFactory.GetЗагрузкаЗакупокИзЕисService();
            _objectLoggingService =
                ui.ServiceFactory.GetObjectLoggingService("AllImport", ui.GetDataFromLogsExtractor);
            // Initialised before the service is passed into the 223 services below.
            _objectLoggingService.InitDataFromLogsExtractor();
            import223LkService = new Import223LkService(
                ui.ServiceFactory.GetЗагрузкаИсполнения223Service(_objectLoggingService),
                ui.ServiceFactory.GetЗагрузкаПоставщиков223Service(_objectLoggingService),
                ui.GetIntegrationCredentialsUiRetriever(),
                загрузкаЗакупокИзЕисService,
                _objectLoggingService);
            formManager = ui.FormManager;
            загрузкаЗакупокИзЕисПоискControl = импортЗакупокИзЕисПоискControl;
            logger = ui.ServiceFactory.CreateLogger();
            configPersister = ui.GetConfigPersister<ЗагрузкаЗакупокИзЕисПоискConfig>("contractsimportform");
            _заказчики = ui.ModuleSettings.Заказчики;
            _eventBus = ui.EventBus;

            // Timer and closing events drive polling and cleanup. The button events below drive
            // search, cancel, customer lookup and saving.
            загрузкаЗакупокИзЕисПоискControl.TimerTick += TimerTick;
            загрузкаЗакупокИзЕисПоискControl.Closing += Closing;

            импортЗакупокИзЕисПоискControl.StartSearchClick += ИмпортЗакупокИзЕисControl_StartSearchClick;
            импортЗакупокИзЕисПоискControl.CancelSearch += ИмпортЗакупокИзЕисControl_CancelSearch;
            импортЗакупокИзЕисПоискControl.ЛупаClick += ИмпортЗакупокИзЕисПоискControl_ЛупаClick;
            импортЗакупокИзЕисПоискControl.НачатьЗагрузкуClick += ИмпортЗакупокИзЕисРезультатыControl_НачатьЗагрузкуClick;

            загрузкаЗакупокИзЕисПоискControl.SetVisualState(SearchAndSaveVisualState.Initial, 0);
            загрузкаЗакупокИзЕисПоискControl.SetЗаказчикVisible(_заказчики);
            // The flag is set if either the 223 or the 44 autoload setting is on.
            загрузкаЗакупокИзЕисПоискControl.SetАвтозагрузкаВключена(
                ui.ModuleSettings.Автозагрузка223 || ui.ModuleSettings.Автозагрузка44);

            // Runs last, so saved settings are applied to a control that is already subscribed and
            // put in its initial visual state.
            ApplyConfig();
        }

        private void ИмпортЗакупокИзЕисControl_StartSearchClick(object sender, ЗакупкаSearchParamsEventArgs e)
        {
            StartSearch(e);
        }

        private void ИмпортЗакупокИзЕисControl_CancelSearch(object sender, System.EventArgs e)
        {
            CancelSearch();
        }

        /// <summary>
        /// Async void because it is an event handler. It only forwards to StartSaving, which does
        /// its own state checks.
        /// </summary>
        private async void ИмпортЗакупокИзЕисРезультатыControl_НачатьЗагрузкуClick(object sender,
            ЗакупкаInfosAndPartsEventArgs e)
        {
            await StartSaving(e);
        }

        private void ИмпортЗакупокИзЕисПоискControl_ЛупаClick(object sender, System.EventArgs e)
        {
            НайтиЗаказчика();
        }

        private void Closing(object sender, System.EventArgs e)
        {
            // Set first, so that a poll finishing after this point does not show errors on a
            // closing form.
            _closing = true;
            // Discards whichever search or load job is still held.
            if (!string.IsNullOrEmpty(_serverJobId))
            {
                загрузкаЗакупокИзЕисService.Discard(_serverJobId);
            }

            SaveConfig();
        }

        /// <summary>
        /// A tick is skipped while the previous one is still awaiting. Any exception is logged
        /// rather than shown, and the next tick tries again.
        /// </summary>
        private async void TimerTick(object sender, System.EventArgs e)
        {
            if (_timerLock)
                return;
            try
            {
                _timerLock = true;
                await UpdateState();
            }
            catch (System.Exception ex)
            {
                logger.Error("UpdateState exception:{0}", ex);
            }
            finally
            {
                _timerLock = false;
            }
        }

        /// <summary>
        /// Вызывается из формы, чтобы прогреть сервис загрузки закупок.
        /// Также, осуществляется автоматическое нажатие кнопки поиска.
        /// </summary>
        internal void Shown()
        {
            // Warmup is started on the thread pool and not awaited, so the form is not blocked by
            // it.
            System.Threading.Tasks.Task.Factory.StartNew(() => { загрузкаЗакупокИзЕисService.Warmup(); });
            загрузкаЗакупокИзЕисПоискControl.TriggerStartSearch();
        }

        private void StartSearch(ЗакупкаSearchParamsEventArgs e)
        {
            // Swallows a start that follows a cancel too closely. For example, a cancel at
            // 10:00:00.0 and a start at 10:00:00.6 give 0.6 < 1, so the start is ignored.
            if ((DateTime.Now - _canceledAtTime).TotalSeconds < 1)
                return;

            if (e.Params.Законы.Count == 0)
            {
                Tools.ExceptionDialog.ShowWarning("Требуется выбрать закон", "Не выбран ни один закон");
                return;
            }

            // A new search may only start from the idle or finished states. It is ignored while
            // Searching, Merge223 or Saving.
            if (_state != State.Initial
                && _state != State.SavingCompleted
                && _state != State.SavingFaulted
                && _state != State.SearchCompleted
                && _state != State.SearchFaulted)
            {
                return;
            }

            var parameters = e.Params;

            if (parameters == null)
                return;

            _objectLoggingService.Log("Начат поиск закупок");
            // Starts the job synchronously. The result carries either a fault reason or the job id
            // that UpdateState then polls.
            var result = загрузкаЗакупокИзЕисService.StartЗакупкаSearch(parameters);
            if (result.Faulted)
            {
                _state = State.SearchFaulted;
                загрузкаЗакупокИзЕисПоискControl.SetVisualState(SearchAndSaveVisualState.SearchFaulted, 0);
                ShowGlobalError(result.FaultedReason, "Произошла ошибка при поиске закупок");
                return;
            }

            _serverJobId = result.JobId;
            _state = State.Searching;
            загрузкаЗакупокИзЕисПоискControl.SetVisualState(SearchAndSaveVisualState.Searching, 0);
        }

        /// <summary>
        /// Has no effect unless a search is running. Loads cannot be cancelled here.
        /// </summary>
        private void CancelSearch()
        {
            if (_state != State.Searching)
                return;

            Statistics.Event(new PurchaseImport.CancelClick { job = _serverJobId });
            // A failed discard is only logged. The form still returns to Initial, so the user can
            // search again.
            try
            {
                загрузкаЗакупокИзЕисService.Discard(_serverJobId);
            }
            catch (System.Exception ex)
            {
                logger.Error("загрузкаЗакупокИзЕисService.Discard {0}", ex);
            }

            _state = State.Initial;
            загрузкаЗакупокИзЕисПоискControl.SetVisualState(SearchAndSaveVisualState.Initial, 0);
            // Read by StartSearch's one-second guard.
            _canceledAtTime = DateTime.Now;
        }

        private async Task StartSaving(ЗакупкаInfosAndPartsEventArgs e)
        {
            // Saving needs a completed search, because _correspondences is filled only at that
            // point.
            if (_state != State.SearchCompleted)
                return;

            // Refuses to load while any Закупка is open in the program.
            if (formManager.ContainsAnyOpenedEntityType(typeof(Закупка)))
            {
                new Tools.MessageView().Warning("Загрузка невозможна, так как одна или несколько закупок открыты в программе." +
                                                "\r\nСохраните изменения и повторите попытку.", "Необходимо закрыть редактируемые закупки");
                return;
            }

            if (e.Закупки.Count == 0)
            {
                new Tools.MessageView().Warning("Необходимо выбрать закупки для загрузки", "Не выбрано ни одной закупки для загрузки");
                return;
            }

            // Maps each selected row back to its search result. A GUID absent from the dictionary
            // makes the indexer throw KeyNotFoundException.
            var cors = e.Закупки
                .Select(x => _correspondences[x.ImportResultGuid])
                .ToList();

            if (cors.Count == 0)
                return;

            SaveConfig();

            _objectLoggingService.Log("Начато сохранение");

            // Merge223 covers the awaited 223 contract processing below. In this state UpdateState
            // polls nothing and StartSearch ignores clicks.
            _state = State.Merge223;
            загрузкаЗакупокИзЕисПоискControl.SetVisualState(SearchAndSaveVisualState.Saving, 0);

            var withLkInfo = false;
            // Collects the contract registry numbers of 223-law rows. Rows with a null projection,
            // law or contract, or with an empty number, are dropped by the null-conditional checks
            // and the filter.
            var contractRIs = cors.Select(x => x.ЗакупкаИзЕисProjection)
                .Where(x => x?.СпособЗакупки?.Закон == Закон.ФЗ_223)
                .Select(x => x?.Контракт?.РеестровыйНомерКонтракта)
                .Where(x => !string.IsNullOrEmpty(x))
                .ToList();

            try
            {
                // Import223LkService is called only when there is at least one such number;
                // otherwise withLkInfo stays false. Its result is forwarded to the load as
                // WithLkInfo.
                if (contractRIs.Any())
                {
                    withLkInfo = await import223LkService.ProcessContract223Import(
                        _serverJobId, contractRIs, загрузкаЗакупокИзЕисПоискControl.GetЗаказчик());
                }

                // From this point UpdateState polls GetLoadResultAsync on each tick.
                _state = State.Saving;
                _загрузкаJobReport = загрузкаЗакупокИзЕисService.StartЗакупкаLoad(new ЗакупкаLoadParams
                {
                    ImportGuids = cors.Select(x => x.ЗакупкаИзЕисProjection.ImportResultItemGuid).ToList(),
                    JobId = _serverJobId,
                    PartsToImport = e.PartsToImport,
                    GridFilter = e.GridFilter,
                    WithLkInfo = withLkInfo
                });
            }
            catch (System.Exception ex)
            {
                logger.Error("StartSaving exception:{0}", ex);
                _state = State.SavingFaulted;
                ShowGlobalError(ex.Message, "Ошибка при сохранении импортируемой закупки");
                загрузкаЗакупокИзЕисПоискControl.SetVisualState(SearchAndSaveVisualState.SavingFaulted, 0);
                return;
            }

            // The load can fault immediately. In that case the job is discarded here instead of
            // waiting for a poll.
            if (_загрузкаJobReport.Faulted)
            {
                загрузкаЗакупокИзЕисService.Discard(_serverJobId);
                SavingFaulted();
            }
            else
            {
                // The load job id replaces the search job id, so later polls and the discard on
                // close target the load job.
                _serverJobId = _загрузкаJobReport.JobId;
                // Narrows the grid to the rows that were sent for saving.
                загрузкаЗакупокИзЕисПоискControl.SetЗакупки(e.Закупки);
                загрузкаЗакупокИзЕисПоискControl.SetЗакупкиSelectedToSaveCount(e.Закупки.Count);
            }
        }

        /// <summary>
        /// Reads the current control values, normalises them through EnsureCorrectValues and stores
        /// them under the "contractsimportform" key chosen in the constructor.
        /// </summary>
        private void SaveConfig()
        {
            var config = new ЗагрузкаЗакупокИзЕисПоискConfig
            {
                СвойствоДляФильтра = загрузкаЗакупокИзЕисПоискControl.GetСвойствоДляФильтра(),
                Parts = (int)загрузкаЗакупокИзЕисПоискControl.GetSelectedParts(),
                Fz44 = загрузкаЗакупокИзЕисПоискControl.Get44Checked(),
                Fz223 = загрузкаЗакупокИзЕисПоискControl.Get223Checked(),
                FirstDate = загрузкаЗакупокИзЕисПоискControl.GetFirstDate().ToString()
            };
            config.EnsureCorrectValues();

            configPersister.Save(config);
        }

        private void ApplyConfig()
        {
            // A missing saved config falls back to the defaults: filter 4, Parts 0, and both laws
            // selected.
            var config = configPersister.Load() ?? new ЗагрузкаЗакупокИзЕисПоискConfig();
            config.EnsureCorrectValues();

            загрузкаЗакупокИзЕисПоискControl.SetСвойствоДляФильтра(config.СвойствоДляФильтра);
            загрузкаЗакупокИзЕисПоискControl.SetSelectedParts(config.Parts);
            загрузкаЗакупокИзЕисПоискControl.Set44Checked(config.Fz44);
            загрузкаЗакупокИзЕисПоискControl.Set223Checked(config.Fz223);
            // If the saved date cannot be parsed, the control keeps its current date.
            var firstDate = Mirivex.Clr.SimpleDate.TryParse(config.FirstDate);
            if (firstDate != null)
                загрузкаЗакупокИзЕисПоискControl.SetFirstDate(firstDate.Value);

            загрузкаЗакупокИзЕисПоискControl.RefreshControls();
        }

        private async Task UpdateState()
        {
            // Only the running states are polled. In every other state a tick does nothing.
            if (_state != State.Searching && _state != State.Saving && _state != State.Merge223)
                return;

            var now = DateTime.Now;
            // Throttles polling to about once a second. For example, with now at 12:00:00.5 and
            // the next check at 12:00:01, the 0.5 s gap is under 10, so the tick is skipped. A gap
            // of 10 seconds or more, as after the clock is moved back, lets the poll run anyway.
            if (_nextCheckTime > now && (_nextCheckTime - now).TotalSeconds < 10)
                return;

            _nextCheckTime = now.AddSeconds(1);

            if (_state == State.Searching)
            {
                _поискЗакупокResult = await загрузкаЗакупокИзЕисService.GetSearchResultAsync(_serverJobId);
                // The state may change during the await, for example when a cancel resets it to
                // Initial. The fetched result is then dropped.
                if (_state != State.Searching)
                {
                    return;
                }

                if (_поискЗакупокResult.Faulted)
                {
                    _state = State.SearchFaulted;
                    // When closing, the Closing handler has already discarded the job, so nothing
                    // is shown or discarded here.
                    if (_closing)
                        return;
                    ShowGlobalError(_поискЗакупокResult.FaultedReason, "Ошибка при поиске закупок в ЕИС");
                    загрузкаЗакупокИзЕисПоискControl.SetVisualState(SearchAndSaveVisualState.SearchFaulted, 0);
                    await загрузкаЗакупокИзЕисService.DiscardAsync(_serverJobId);
                }
                else if (_поискЗакупокResult.Completed)
                {
                    _objectLoggingService.Log("Закончен поиск закупок");
                    _state = State.SearchCompleted;
                    // Keys must be unique: a duplicate GUID makes ToDictionary throw, and
                    // TimerTick only logs it while the state is already SearchCompleted.
                    _correspondences = _поискЗакупокResult.ЗакупкаCorrespondences.ToDictionary(x => x.ЗакупкаИзЕисProjection.ImportResultItemGuid);

                    if (_поискЗакупокResult.AdditionalErrors.WithEnumerable().Any())
                        ShowGlobalErrors(_поискЗакупокResult.AdditionalErrors, "Ошибки при поиске закупок в ЕИС");

                    // Every correspondence becomes a grid row, and the FoundSome or FoundNone
                    // state depends on whether any rows exist.
                    _importedЗакупкаInfos = CreateЗакупкаInfos(_correspondences);
                    загрузкаЗакупокИзЕисПоискControl.SetЗакупки(_importedЗакупкаInfos);

                    if (_importedЗакупкаInfos.Any())
                        загрузкаЗакупокИзЕисПоискControl.SetVisualState(SearchAndSaveVisualState.FoundSome, 0);
                    else
                        загрузкаЗакупокИзЕисПоискControl.SetVisualState(SearchAndSaveVisualState.FoundNone, 0);
                }
                else
                {
                    // While the job runs, the search progress percentage is shown.
                    загрузкаЗакупокИзЕисПоискControl.SetVisualState(SearchAndSaveVisualState.Searching,
                        _поискЗакупокResult.PercentCompleted);
                }
            }
            else if (_state == State.Merge223)
            {
            }
            else if (_state == State.Saving)
            {
                _загрузкаJobReport = await загрузкаЗакупокИзЕисService.GetLoadResultAsync(_serverJobId);

                // A faulted load is discarded on the server before the fault is reported.
                if (_загрузкаJobReport.Faulted)
                {
                    await загрузкаЗакупокИзЕисService.DiscardAsync(_serverJobId);
                    SavingFaulted();
                }
                else if (_загрузкаJobReport.Completed)
                {
                    _objectLoggingService.Log("Закончено сохранение");
                    _state = State.SavingCompleted;
                    загрузкаЗакупокИзЕисПоискControl.UpdateStatuses(_загрузкаJobReport.CompletedResult.Results);

                    if (_загрузкаJobReport.ImportErrors.WithEnumerable().Any())
                        ShowGlobalErrors(_загрузкаJobReport.ImportErrors, "Ошибки при сохранении в базу");

                    // The same error check drives the control's saving-errors flag.
                    var wasSavingErrors = _загрузкаJobReport.ImportErrors.WithEnumerable().Any();
                    загрузкаЗакупокИзЕисПоискControl.SetWasSavingErrors(wasSavingErrors);

                    загрузкаЗакупокИзЕисПоискControl.SetЗакупкиSuccessfullySavedCount(_загрузкаJobReport
                        .SuccessfullySavedCount);
                    загрузкаЗакупокИзЕисПоискControl.SetVisualState(SearchAndSaveVisualState.SavingSuccess, 0);

                    // Raise event
                    _eventBus.Raise(new ЗагрузкаЗакупокBusEvent { ЗаказчикId = _загрузкаJobReport.ЗаказчикId });
                    // Loads the Заказчик the job reported and raises an entity-changed event for
                    // it on the bus.
                    var заказчик = ui.ServiceFactory.GetЗаказчикService().Get(_загрузкаJobReport.ЗаказчикId);
                    _eventBus.Raise(new EntityChangedEventArgs<Заказчик>(заказчик));
                }
                else
                {
                    загрузкаЗакупокИзЕисПоискControl.SetVisualState(SearchAndSaveVisualState.Saving,
                        _загрузкаJobReport.PercentCompleted);
                }
            }
        }

        /// <summary>
        /// Reads FaultedReason from _загрузкаJobReport, so it must run only after that report has
        /// been assigned.
        /// </summary>
        private void SavingFaulted()
        {
            _state = State.SavingFaulted;
            ShowGlobalError(_загрузкаJobReport.FaultedReason,
                "Ошибка при сохранении импортируемой закупки");
            загрузкаЗакупокИзЕисПоискControl.SetVisualState(SearchAndSaveVisualState.SavingFaulted, 0);
        }

        /// <summary>
        /// Builds one grid row per correspondence. Статус is "Новая" when no database projection
        /// exists and "Обновить" otherwise. Errors come before warnings in the newline-joined text,
        /// and HasErrors reflects errors only.
        /// </summary>
        private List<ЗакупкаInfo> CreateЗакупкаInfos(Dictionary<string, ЗакупкаCorrespondence> cors)
        {
            var result = new List<ЗакупкаInfo>();

            foreach (var cor in cors.Values)
            {
                var incomingItem = cor.ЗакупкаИзЕисProjection;
                var zi = new ЗакупкаInfo
                {
                    Закон = incomingItem.СпособЗакупки.Закон.GetDescription(),
                    EnumЗакон = incomingItem.СпособЗакупки.Закон,
                    ДатаПубликации = incomingItem.Извещение?.ДатаПубликации,
                    СпособЗакупки = incomingItem.СпособЗакупки.GetDescription(),
                    НазваниеЗакупки = incomingItem.Извещение?.НаименованиеОбъектаЗакупки,
                    ДатаЗаключенияКонтракта = incomingItem.Контракт?.ДатаЗаключения,
                    РеестровыйНомерЗакупки = incomingItem.Извещение?.РеестровыйНомерЗакупки,
                    РеестровыйНомерКонтракта = incomingItem.Контракт?.РеестровыйНомерКонтракта,
                    Статус = cor.ЗакупкаИзБазыProjection == null ? "Новая" : "Обновить",
                    WarningsAndErrors = string.Join("\n", incomingItem.Errors.Concat(incomingItem.Warnings).ToArray()),
                    NotOkContractPerformance223Infos = incomingItem.NotOkContractPerformance223Infos,
                    ПриостановленаЗагрузка = cor.ЗакупкаИзБазыProjection?.ПриостановленаЗагрузка ?? false,
                    HasErrors = incomingItem.Errors.Any(),
                    ImportResultGuid = incomingItem.ImportResultItemGuid,
                    ЗакупкаId = cor.ЗакупкаИзБазыProjection?.ЗакупкаId,
                    Икз = cor.ЗакупкаИзЕисProjection.ИКЗ,
                };
                SetЦенаЗакупки(incomingItem, cor.ЗакупкаИзБазыProjection, zi);
                result.Add(zi);
            }

            return result;
        }

        /// <summary>
        /// Computes the price for both the incoming item and its database copy. The order is:
        /// notice Нмцк if above zero, else contract price if above zero, else the specification
        /// sum, else null when there is neither notice price nor contract. For example, Нмцк 0 with
        /// ЦенаКонтракта 0 and СпецификацииСумма 1500 gives 1500.
        /// </summary>
        private static void SetЦенаЗакупки(ЗакупкаEisProjection eis, ЗакупкаEisProjection db, ЗакупкаInfo zi)
        {
            decimal? GetЦена(ЗакупкаEisProjection z)
            {
                if (z == null)
                    return null;
                if ((z.Извещение != null) && (z.Извещение.Нмцк > 0))
                    return z.Извещение.Нмцк;
                if (z.Контракт != null)
                {
                    if (z.Контракт.ЦенаКонтракта > 0)
                        return z.Контракт.ЦенаКонтракта;
                    return z.Контракт.СпецификацииСумма;
                }
                return null;
            }

            zi.НачальнаяЦенаЗакупки = GetЦена(eis);
            zi.НачальнаяЦенаЗакупкиБд = GetЦена(db);
        }

        /// <summary>
        /// Reads presenter.Заказчик right after Show returns. Only a non-null choice raises the
        /// changed event and is passed to the control.
        /// </summary>
        private void НайтиЗаказчика()
        {
            var presenter = ui.CreateПоискЗаказчикаPresenter();
            presenter.Show();
            if (presenter.Заказчик != null)
            {
                _eventBus.Raise(new EntityChangedEventArgs<Заказчик>(presenter.Заказчик));
                загрузкаЗакупокИзЕисПоискControl.SetЗаказчик(presenter.Заказчик);
            }
        }

        /// <summary>
        /// Wraps each message as an error validation result and hands the whole set to the form
        /// manager under one title.
        /// </summary>
        private void ShowGlobalErrors(IEnumerable<string> errorMessages, string title)
        {
            var result = new ValidationFailsResult();
            foreach (var errorMessage in errorMessages)
                result.AddValidationResult(ValidationResult.Error(errorMessage));
            formManager.RaiseErrors(this, new ErrorsEventArgs(result, title));
        }

        /// <summary>
        /// A single message is shown through the same path as a list of errors.
        /// </summary>
        private void ShowGlobalError(string errorMessage, string title)
        {
            ShowGlobalErrors(new[] { errorMessage }, title);
        }

        /// <summary>
        /// Maps a status cell's text to a background colour: "Ошибка" gets the error colour,
        /// "Обновлена" and "Создана" get the success colour, and any other text returns null.
        /// </summary>
        internal Color? GetСтатусCellBackColor(string value)
        {
            if (value == "Ошибка")
                return загрузкаЗакупокИзЕисПоискControl.ErrorBackColor;
            else if (value == "Обновлена" || value == "Создана")
                return загрузкаЗакупокИзЕисПоискControl.SuccessStatusBackColor;
            else
                return null;
        }

        /// <summary>
        /// Normal flow is Initial, then Searching, then SearchCompleted or SearchFaulted, then
        /// Merge223, then Saving, then SavingCompleted or SavingFaulted. A cancel during Searching
        /// returns to Initial.
        /// </summary>
        private enum State
        {
            Initial,
            Searching,
            SearchCompleted,
            SearchFaulted,
            Merge223,
            Saving,
            SavingCompleted,
            SavingFaulted
        }
    }
}
