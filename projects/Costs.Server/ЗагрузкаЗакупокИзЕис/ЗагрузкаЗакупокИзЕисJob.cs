/*
 * Runs one session's import of purchases from the EIS as a two-phase background job. A search
 * phase fetches EIS records and matches them to database records, and a load phase then saves the
 * matches the user selected. All progress lives in one mutable state object guarded by
 * lock(_state): public methods start background tasks, and callers poll GetSearchResult or
 * GetLoadResult, whose answers depend on the current stage. Stages advance strictly in the order
 * Initial, ReceivingIds, ReceivingЗакупки, Association, ReadyToSave, LoadingAndSaving,
 * SavingCompleted, and each transition checks the expected prior stage. A faulted background task
 * moves the state to Failed, and Discard cancels running work and replaces the state with a fresh
 * one.
 */
using System;
using Mirivex.Clr;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;
using Costs.Domain;
using Mirivex.Domain;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Eis.ContractsAndNotifications.FZ44Deserialization;
using Costs.Eis.ContractsAndNotifications.СозданиеЗакупокИзXml;
using Costs.Domain.Закупки;
using System.Threading;
using System.Threading.Tasks;
using Mirivex.Domain.Standard_1_2;
using Costs.ClientApi.Interfaces;
using Costs.Server.BackendServices.ЗагрузкаЗакупокИзЕис;
using Costs.Domain.Security;
using MoreLinq;
using System.Xml.Linq;
using Costs.Statistic;
using Costs.Infrastructure.Настройки;
using SimpleDateInterval = Costs.ClientApi.Interfaces.SimpleDateInterval;
// класс для сессионной джобы импорта закупок из ЕИС

namespace Costs.Server.ЗагрузкаЗакупокИзЕис
{
    /// <summary>
    /// Holds the dependencies used by both phases. One instance can serve repeated searches because
    /// each search begins with Discard and a fresh state object, while JobId and
    /// JobCreationTimestamp stay fixed for the instance.
    /// </summary>
    public class ЗагрузкаЗакупокИзЕисJob : ISessionJob
    {
        private ILog logger;

        private ЗакупкаEisSearchService закупкаEisSearchService;
        private ЗакупкаEisLoadService закупкаEisLoadService;
        private ЗакупкаБдSearchService закупкаБдSearchService;
        private ЗакупкаSaveService закупкаSaveService;
        private IИсполнения223Merger исполненияMerger;
        private IПоставщик223Merger поставщикMerger;
        /// <summary>
        /// Only its ИспользуемыйЗакон is read, to decide which law families the save step handles.
        /// </summary>
        private readonly IModuleSettings _moduleSettings;

        private IUnitOfWorkFactory uowFactory;
        private IЗаказчикRepository заказчикRepository;

        public ЗагрузкаЗакупокИзЕисJob(ILog logger,
            ЗакупкаEisSearchService закупкаEisSearchService,
            IUnitOfWorkFactory uowFactory,
            IЗаказчикRepository заказчикRepository,
            ЗакупкаEisLoadService закупкаEisLoadService,
            ЗакупкаБдSearchService закупкаБдSearchService,
            ЗакупкаSaveService закупкаSaveService,
            IИсполнения223Merger исполненияMerger,
            IПоставщик223Merger поставщикMerger,
            IModuleSettings moduleSettings,
            DateTime jobCreationTimestamp)
        {
            this.logger = logger;
            this.закупкаEisSearchService = закупкаEisSearchService;
            this.uowFactory = uowFactory;
            this.заказчикRepository = заказчикRepository;
            this.закупкаEisLoadService = закупкаEisLoadService;
            this.закупкаБдSearchService = закупкаБдSearchService;
            this.закупкаSaveService = закупкаSaveService;
            this.исполненияMerger = исполненияMerger;
            this.поставщикMerger = поставщикMerger;
            _moduleSettings = moduleSettings;

            JobCreationTimestamp = jobCreationTimestamp;
            // The id is generated once per instance and is reused by every search and load this
            // instance runs.
            JobId = GenerateJobId();
        }

        /// <summary>
        /// Returns a new GUID as 32 hex digits without hyphens ("N" format), so each job instance
        /// gets a distinct id.
        /// </summary>
        public static string GenerateJobId()
        {
            return Guid.NewGuid().ToString("N");
        }

        public string JobId { get; private set; }

        public DateTime JobCreationTimestamp { get; }

        /// <summary>
        /// Reads the stage without taking the lock, from whichever state object _state references
        /// at that moment.
        /// </summary>
        public JobStages Stage => _state.Stage;

        internal static void Warmup()
        {
            // прогреем тип
            XDocumentParser44.Warmup();
        }

        /// <summary>
        /// Stops any running work and resets the job to Initial. It is also the first step of every
        /// new search.
        /// </summary>
        public void Discard()
        {
            PurchaseImport.JobDiscarded discardEvent = null;
            lock (_state)
            {
                // Only stages where work may still be running produce a JobDiscarded statistic.
                // Idle, finished and failed jobs are reset without one.
                if (_state.Stage != JobStages.Initial
                    && _state.Stage != JobStages.SavingCompleted
                    && _state.Stage != JobStages.Failed)
                {
                    discardEvent = new PurchaseImport.JobDiscarded { job = JobId, stage = _state.Stage.ToString() };
                }

                // Cancelling signals the token held by running tasks. Replacing the state means
                // later calls see Initial stage, empty results and a new token source.
                _state.cancelationTokenSource.Cancel();
                _state.cancelationTokenSource.Dispose();
                _state = new ЗагрузкаЗакупокИзЕисJobState();
            }

            if (discardEvent != null)
            {
                // The statistics event is sent after the lock is released, so the state lock is
                // not held while reporting.
                Statistics.Event(discardEvent);
            }

            // Forces a garbage collection after the previous state object has been dropped.
            GC.Collect();
        }

        /// <summary>
        /// Validates the parameters, resets any previous search, moves Initial to ReceivingIds and
        /// runs the search in the background. It returns at once with Completed false and the JobId
        /// to poll with.
        /// </summary>
        public ПоискЗакупокResult StartЗакупкаSearch(ЗакупкаSearchParams pars)
        {
            SimpleDateInterval dateInterval;
            // One interval is chosen for validation in priority order: any activity, then notice
            // publication, then contract signing, then performance document. The whole pars
            // object, not only this interval, goes to the search.
            if (pars.ДатаЛюбойАктивности?.IsNotEmpty() == true)
            {
                dateInterval = pars.ДатаЛюбойАктивности;
            }
            else if (pars.ДатаПубликацииИзвещения?.IsNotEmpty() == true)
            {
                dateInterval = pars.ДатаПубликацииИзвещения;
            }
            else if (pars.ДатаЗаключенияКонтракта?.IsNotEmpty() == true)
            {
                dateInterval = pars.ДатаЗаключенияКонтракта;
            }
            else if (pars.ДатаДокументаИсполнения?.IsNotEmpty() == true)
            {
                dateInterval = pars.ДатаДокументаИсполнения;
            }
            else
            {
                throw new NotImplementedException(
                    "Поддерживается только поиск по вариантам \"любая активность\" или \"дата публикации\" или \"дата заключения контракта\"");
            }

            // Both ends of the chosen interval must be set, so open-ended ranges are rejected.
            if (!dateInterval.FirstDate.HasValue)
            {
                throw new InvalidOperationException("Не задано начало интервала дат");
            }

            if (!dateInterval.LastDate.HasValue)
            {
                throw new InvalidOperationException("Не задан конец интервала дат");
            }

            // A null or empty law list is rejected, because with ?. a null list never compares as
            // greater than zero.
            if (!(pars.Законы?.Count > 0))
            {
                throw new InvalidOperationException("Не задан закон");
            }

            // This checks the publication interval whichever interval was chosen above. For
            // example, any-activity plus publication dates with 223-FZ still throws here.
            if ((pars.ДатаПубликацииИзвещения?.IsNotEmpty() == true) && pars.Законы.Contains(Закон.ФЗ_223))
            {
                throw new NotImplementedException(
                    "Поиск по дате публикации извещения для 223-ФЗ не поддерживается");
            }

            var заказчикId = pars.ЗаказчикId;
            //поиск по закупкам
            Discard(); // прерываем выполнение, если в данный момент идет какой-то другой поиск
            Statistics.Event(new PurchaseImport.StartSearch { job = JobId, pars = PurchaseImport.SearchParams.ToSearchParams(pars) });
            // Discard just left a fresh state in Initial, so this transition only fails if the
            // stage changed in between.
            lock (_state)
            {
                _state.SearchParams = pars;
                ChangeStage(JobStages.Initial, JobStages.ReceivingIds);
            }

            // Faults inside the task are caught by StartBackgroundTask's continuation and turn the
            // stage into Failed.
            StartBackgroundTask(() => SearchЗакупкиByParamsTask(pars, заказчикId));

            return new ПоискЗакупокResult
            {
                Completed = false,
                ЗакупкаCorrespondences = null,
                JobId = JobId
            };
        }
        /// <summary>
        /// Runs the search pipeline: customer identifiers, then EIS ids, then EIS purchases loaded
        /// while database projections load in parallel, then matching. After each long step it
        /// checks cancellation and returns quietly without changing the stage.
        /// </summary>
        private void SearchЗакупкиByParamsTask(ЗакупкаSearchParams pars, int заказчикId)
        {
            CancellationToken cancellationToken;
            var statS = DateTime.UtcNow;
            lock (_state)
            {
                // The token is copied under the lock, so a later Discard still cancels this run
                // through the token even after the state object is replaced.
                _state.ЗаказчикId = pars.ЗаказчикId;
                cancellationToken = _state.cancelationTokenSource.Token;
            }

            string inn;
            string kpp;
            string regnum;
            string iko;
            // Throws if the customer does not exist, which faults the task and moves the job to
            // Failed.
            ReadЗаказчикИннКппСпз(заказчикId, out inn, out kpp, out regnum, out iko);

            var ids = закупкаEisSearchService.GetEisIdsInfo(inn, kpp, regnum, pars).ToZakupkiEisIds();
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            ChangeStage(JobStages.ReceivingIds, JobStages.ReceivingЗакупки);
            Task<DbSearchResult> загруженныеЗакупки;
            // The database projection filter is narrowed to a law only when exactly one is
            // requested. For example, [ФЗ_44] gives ФЗ_44, and [ФЗ_44, ФЗ_223] gives null.
            var projectionFilter = ЗакупкаEisProjectionUtils.ConvertToFilter(pars, pars.Законы.Count == 1 ? pars.Законы.Single() : (Закон?)null);

            // The database lookup runs concurrently with the EIS download below and takes the same
            // token, so one cancellation stops both.
            загруженныеЗакупки = Task.Factory.StartNew(() =>
                                              закупкаБдSearchService.LoadProjectionsByRegnums(заказчикId, ids, projectionFilter, cancellationToken),
                                              cancellationToken);

            // SetProgressPercent feeds state.PercentCompleted, which GetSearchResult scales into
            // the 10–90 band for this stage.
            var закупкиИзЕис = закупкаEisLoadService.GetЗакупкиИзЕис(заказчикId, ids, SetProgressPercent, cancellationToken);
            // Without an SPZ registry number or IKO the result carries a user-facing hint, but the
            // search still continues with whatever was found.
            if (string.IsNullOrEmpty(regnum) && string.IsNullOrEmpty(iko))
            {
                закупкиИзЕис.AdditionalErrors.Add("Укажите уникальный номер организации (код по СПЗ), либо заполните данные по ИНН из ЕИС в карточке организации");
            }
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            // This must run while the stage is still ReceivingЗакупки, because the state setter
            // rejects any other stage.
            SetЗакупкиЕис(закупкиИзЕис);

            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            ChangeStage(JobStages.ReceivingЗакупки, JobStages.Association);
            // Each imported item becomes a projection carrying its import GUID and its parse
            // warnings and errors as message lists. This is the form the association service
            // compares with database records.
            var projections = закупкиИзЕис.ImportResultItems
                .Select(x => new ЗакупкаEisProjection(x.Value.ImportedЗакупка, x.Value.ImportResultItemGuid, x.Value.ЗакупкаParsingErrorsAndWarnings.Warnings.Select(xx => xx.Message).ToList(), x.Value.ЗакупкаParsingErrorsAndWarnings.Errors.Select(xx => xx.Message).ToList()))
                .ToList();
            // If the database task faulted, Result throws an AggregateException, which faults this
            // task in turn.
            var бдResults = загруженныеЗакупки.Result; // ожидаемся конец выполнения задачи поиска в бд
            var correspondeces = new ЗакупкаAssotiationService().FindCorrespondences(
                бдResults, projections);

            // Stored while the stage is Association, as SetCorrespondences requires. The
            // correspondences become a dictionary keyed by import GUID.
            SetCorrespondences(correspondeces, закупкиИзЕис.AdditionalErrors);

            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            // Only from ReadyToSave on does GetSearchResult return the correspondences. The
            // reported duration is whole seconds since the task began, truncated.
            ChangeStage(JobStages.Association, JobStages.ReadyToSave);
            Statistics.Event(new PurchaseImport.SearchCompleted { job = JobId, searchDurationSec = (int)(DateTime.UtcNow - statS).TotalSeconds, foundCount = correspondeces.Count });
        }
        /// <summary>
        /// Polled by the client. It maps the current stage to a result and turns stage-local
        /// progress into an overall percent: ReceivingIds covers 0–10, ReceivingЗакупки 10–90 and
        /// Association 90–100.
        /// </summary>
        public ПоискЗакупокResult GetSearchResult()
        {
            lock (_state)
            {
                // The failure is logged here, but the client only gets a generic message; the
                // exception stays in the state.
                if (_state.Faulted)
                {
                    logger.Error("GetSearchResult {0}", _state.Error);
                    return new ПоискЗакупокResult
                    {
                        Faulted = true,
                        AdditionalErrors = new List<string> { "Ошибка поиска закупок в ЕИС" },
                        JobId = JobId
                    };
                }
                // Polling before StartЗакупкаSearch, or after Discard reset the state, throws.
                if (_state.Stage == JobStages.Initial)
                {
                    throw new InvalidOperationException("search not started");
                }
                if (_state.Stage == JobStages.ReceivingIds)
                {
                    // For example, stage progress 50 here reports 0 + 50*0.1 = 5 overall.
                    return new ПоискЗакупокResult
                    {
                        Completed = false,
                        PercentCompleted = (int)(0.0f + _state.PercentCompleted * 0.1f),
                        Stage = _state.Stage,
                        JobId = JobId
                    };
                }
                // For example, stage progress 50 reports 10 + 50*0.8 = 50, and 100 reports 90. The
                // int cast truncates any fraction.
                if (_state.Stage == JobStages.ReceivingЗакупки)
                {
                    return new ПоискЗакупокResult
                    {
                        Completed = false,
                        Stage = _state.Stage,
                        PercentCompleted = (int)(10.0f + _state.PercentCompleted * 0.8f),
                        JobId = JobId
                    };
                }
                if (_state.Stage == JobStages.Association)
                {
                    return new ПоискЗакупокResult
                    {
                        Completed = false,
                        Stage = _state.Stage,
                        PercentCompleted = (int)(90.0f + _state.PercentCompleted * 0.1f),
                        JobId = JobId
                    };
                }
                // ReadyToSave is the only stage that returns the correspondences and the
                // additional errors collected while loading from the EIS.
                if (_state.Stage == JobStages.ReadyToSave)
                {
                    return new ПоискЗакупокResult
                    {
                        Completed = true,
                        Stage = _state.Stage,
                        ЗакупкаCorrespondences = _state.ЗакупкаCorrespondences.Values.ToList(),
                        JobId = JobId,
                        AdditionalErrors = _state.ЗакупкиЕис.AdditionalErrors
                    };
                }
                // Load-phase stages and Failed-free unknown stages end here, so polling search
                // results during or after saving throws.
                throw new InvalidOperationException("wrong stage " + _state.Stage);
            }
        }

        // начать загрузку
        internal ЗагрузкаЗакупокJobReport StartЗакупкаLoad(IList<string> importGuids, PurchasePart partsToImport, string gridFilter, ISecurityUser user, bool withLkInfo)
        {
            // Returns at once with only JobId set. The background task checks for ReadyToSave
            // itself, so starting a load at the wrong stage shows up later as Failed rather than
            // here.
            ЗагрузкаЗакупокJobReport result = new ЗагрузкаЗакупокJobReport();
            result.JobId = this.JobId;
            StartBackgroundTask(() => LoadAndSaveЗакупкиTask(importGuids, partsToImport, gridFilter, user, withLkInfo));

            return result;
        }

        /// <summary>
        /// Merges performance XML into the first EIS purchase whose contract registry number equals
        /// regNum (ordinal comparison). If there is no match or no parsed purchase, nothing
        /// happens. ЗакупкиЕис must already be stored, i.e. the search has passed ReceivingЗакупки.
        /// </summary>
        public void MergeContractPerformance(string regNum, List<XDocument> исполнения)
        {
            lock (_state)
            {
                var importResultItem = _state.ЗакупкиЕис.ImportResultItems.Values.FirstOrDefault(x =>
                    string.Equals(x.ImportedЗакупка?.Контракт?.РеестровыйНомерКонтракта, regNum));

                if (importResultItem == null || importResultItem.ImportedЗакупка == null)
                {
                    return;
                }

                исполненияMerger.Merge(importResultItem.ImportedЗакупка, исполнения);
            }
        }

        /// <summary>
        /// Attaches import errors to correspondences by contract registry number. Errors are
        /// grouped per number, and each group's distinct messages become warnings while its
        /// distinct performance infos are appended to the first matching projection. Groups with no
        /// match are dropped.
        /// </summary>
        public void AddImportErrors(List<ImportКонтракта223ErrorInfo> errorInfos)
        {
            lock (_state)
            {
                foreach (var errorInfo in errorInfos.GroupBy(x => x.ContractRegNum))
                {
                    var resultitem = _state.ЗакупкаCorrespondences.FirstOrDefault(x => string.Equals(x.Value?.ЗакупкаИзЕисProjection?.Контракт?.РеестровыйНомерКонтракта, errorInfo.Key));

                    // FirstOrDefault on a dictionary yields a default pair with a null Key when
                    // nothing matches, and this check detects that.
                    if (resultitem.Key != null && resultitem.Value != null)
                    {
                        foreach (var warning in errorInfo.Select(x => x.Message).Distinct())
                        {
                            resultitem.Value.ЗакупкаИзЕисProjection.Warnings.Add(warning);
                        }

                        // Infos that repeat across the error entries of one number are added only
                        // once, by the info type's own equality.
                        foreach (var info in errorInfo.SelectMany(x => x.NotOkContractPerformance223Infos).Distinct())
                        {
                            resultitem.Value.ЗакупкаИзЕисProjection.NotOkContractPerformance223Infos.Add(info);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same lookup as MergeContractPerformance but merges supplier data from a single
        /// contract XML document.
        /// </summary>
        public void MergeContractSupplier(string regNum, XDocument контракт)
        {
            lock (_state)
            {
                var importResultItem = _state.ЗакупкиЕис.ImportResultItems.Values.FirstOrDefault(x =>
                    string.Equals(x.ImportedЗакупка?.Контракт?.РеестровыйНомерКонтракта, regNum));

                if (importResultItem == null || importResultItem.ImportedЗакупка == null)
                {
                    return;
                }

                поставщикMerger.Merge(importResultItem.ImportedЗакупка, контракт);
            }
        }

        /// <summary>
        /// Load phase. It requires ReadyToSave, saves the selected items that have no parse errors,
        /// reports the selected items with parse errors as unsaved, then stores the report and
        /// moves to SavingCompleted.
        /// </summary>
        private void LoadAndSaveЗакупкиTask(IList<string> importGuids, PurchasePart partsToImport, string gridFilter, ISecurityUser user, bool withLkInfo)
        {
            ЗакупкиImportResult закупки;
            Dictionary<string, ЗакупкаCorrespondence> correspondences;
            CancellationToken cancellationToken;
            int zakId;
            lock (_state)
            {
                // Throws unless the search ended in ReadyToSave, which faults this task and marks
                // the job Failed.
                ChangeStage(JobStages.ReadyToSave, JobStages.LoadingAndSaving);
                zakId = _state.ЗаказчикId;
                cancellationToken = _state.cancelationTokenSource.Token;
                закупки = _state.ЗакупкиЕис;
                correspondences = _state.ЗакупкаCorrespondences;
            }

            // Selected GUIDs go into a set. Correspondences outside the set are ignored, and GUIDs
            // with no correspondence are skipped.
            var toImportSet = importGuids.ToSet();

            // corMatched holds the selected items with at least one parse error, and corNotMatched
            // holds the rest, including items whose Errors is null. For example, selecting A (2
            // errors) and B (none) saves only B and reports A with its errors.
            var corMatched = correspondences.Where(x => toImportSet.Contains(x.Key) && x.Value.ЗакупкаИзЕисProjection.Errors?.Count > 0).Select(x => x.Value).ToList();
            var corNotMatched = correspondences.Where(x => toImportSet.Contains(x.Key) && !(x.Value.ЗакупкаИзЕисProjection.Errors?.Count > 0)).Select(x => x.Value).ToList();

            // Creation is allowed for both laws, and the same requested parts are overwritten for
            // each.
            var options = new ЗагрузкаЗакупокSettings()
            {
                Create223 = true,
                Create44 = true,
                PartsToOverwrite44 = partsToImport,
                PartsToOverwrite223 = partsToImport
            };

            // проверяем закон который используется именно для оносртимого заказчика 

            options.Sids44 = _moduleSettings.ИспользуемыйЗакон == Закон.ФЗ_44 || _moduleSettings.ИспользуемыйЗакон == Закон.НеУказан;
            // Each flag is true for its own law, and both are true when the module law is
            // НеУказан.
            options.Sids223 = _moduleSettings.ИспользуемыйЗакон == Закон.ФЗ_223 || _moduleSettings.ИспользуемыйЗакон == Закон.НеУказан;

            // Progress from the save service goes to PercentCompleted, which GetLoadResult returns
            // unscaled.
            var result = закупкаSaveService.MergeWithDbAndSaveЗакупки(
                corNotMatched, SetProgressPercent, закупки, options, cancellationToken, user, withLkInfo, ModificationSource.EisImportФормаЗагрузкиСписком);
            // Error-bearing items are appended with their parse errors, warnings and performance
            // infos but no saved record.
            result.Results.AddRange(corMatched.Select(x => new ЗакупкиImportSaveResultItem
            {
                ImportResultGuid = x.ЗакупкаИзЕисProjection.ImportResultItemGuid,
                ParseErrors = x.ЗакупкаИзЕисProjection.Errors,
                ParseWarnings = x.ЗакупкаИзЕисProjection.Warnings,
                NotOkContractPerformance223Infos = x.ЗакупкаИзЕисProjection.NotOkContractPerformance223Infos
            }));

            // RequestedCount counts only the items sent to saving. The failCnt below is therefore
            // requested minus successfully saved, and excludes error-bearing items.
            var jobReport = new Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис.ЗагрузкаЗакупокJobReport()
            {
                Completed = true,
                JobId = JobId,
                PercentCompleted = 100,
                CompletedResult = result,
                RequestedCount = corNotMatched.Count,
                ЗаказчикId = zakId,
            };

            // The report is stored before the stage change, so it is already in place when
            // GetLoadResult first sees SavingCompleted.
            SetJobReport(jobReport);
            // _state.SearchParams is read without the lock. ToSearchParams yields null if building
            // the payload throws.
            Statistics.Event(new PurchaseImport.SaveComplete
            {
                success = true, job = JobId, pars = PurchaseImport.SearchParams.ToSearchParams(_state.SearchParams),
                failCnt = jobReport.RequestedCount - jobReport.SuccessfullySavedCount,
                successCnt = jobReport.SuccessfullySavedCount, partsToImport = partsToImport, gridFilter = gridFilter
            });
            ChangeStage(JobStages.LoadingAndSaving, JobStages.SavingCompleted);
        }

        /// <summary>
        /// Polled during loading. It returns a failed report with the exception text, progress
        /// while saving, or the stored report once saving is done.
        /// </summary>
        internal ЗагрузкаЗакупокJobReport GetLoadResult()
        {
            lock (_state)
            {
                if (_state.Faulted)
                {
                    // On failure, RequestedCount is the number of all correspondences from the
                    // search, not the number selected.
                    return new ЗагрузкаЗакупокJobReport
                    {
                        CompletedResult = new ЗакупкиImportSaveResult
                        {
                            Failed = true,
                            FailedReason = _state.Error?.ToString()
                        },
                        JobId = JobId,
                        Completed = true,
                        RequestedCount = _state.ЗакупкаCorrespondences.Count,
                        PercentCompleted = 100
                    };
                }
                if (_state.Stage == JobStages.LoadingAndSaving)
                {
                    return new ЗагрузкаЗакупокJobReport
                    {
                        PercentCompleted = _state.PercentCompleted,
                        JobId = JobId,
                        RequestedCount = _state.ЗакупкаCorrespondences.Count
                    };
                }
                if (_state.Stage == JobStages.SavingCompleted)
                {
                    return _state.JobReport;
                }
                // Any search-phase stage ends here and throws.
                throw new InvalidOperationException("unexpected stage " + _state.Stage);
            }

        }

        /// <summary>
        /// Starts the action on the task pool with the current token and records the task with the
        /// stage it began in. A continuation that runs only on fault sets Stage to Failed and
        /// stores the exception; success or cancellation leave the stage to the action. If the
        /// token is already cancelled, the action does not run.
        /// </summary>
        private Task StartBackgroundTask(Action action)
        {
            lock (_state)
            {
                var curStage = _state.Stage;
                var task = Task.Factory.StartNew(action, _state.cancelationTokenSource.Token);
                _state.currentTask = task;
                _state.currentTaskStage = curStage;

                task.ContinueWith(t =>
                {
                    // The continuation locks whatever state object _state references at the time
                    // it runs.
                    lock (_state)
                    {
                        _state.Stage = JobStages.Failed;
                        _state.Error = t.Exception;
                    }
                }, TaskContinuationOptions.OnlyOnFaulted);
                return task;
            }
        }

        /// <summary>
        /// Reads the customer's INN, KPP, SPZ registry number and IKO inside a short-lived unit of
        /// work. An unknown id throws.
        /// </summary>
        private void ReadЗаказчикИннКппСпз(
            int заказчикId,
            out string inn,
            out string kpp,
            out string regnum,
            out string iko)
        {
            using (var uow = uowFactory.Create())
            {
                var заказчик = заказчикRepository.Get(uow, заказчикId);
                if (заказчик == null)
                {
                    throw new InvalidOperationException("не найден заказчик");
                }

                inn = заказчик.ИНН;
                kpp = заказчик.КПП;
                regnum = заказчик.РеестровыйНомерВСПЗ;
                iko = заказчик.ИКО;
            }
        }

        private void SetЗакупкиЕис(ЗакупкиImportResult закупки)
        {
            lock (_state)
            {
                _state.SetЗакупкиЕис(закупки);
            }
        }

        private void SetJobReport(ЗагрузкаЗакупокJobReport закупки)
        {
            lock (_state)
            {
                _state.SetJobReport(закупки);
            }
        }

        private void SetCorrespondences(
            IList<ЗакупкаCorrespondence> correspondences,
            IList<string> warnings)
        {
            lock (_state)
            {
                _state.SetCorrespondences(correspondences, warnings);
            }
        }

        private void ChangeStage(JobStages from, JobStages to)
        {
            lock (_state)
            {
                _state.ChangeStage(from, to);
            }
        }

        private void SetProgressPercent(int percent)
        {
            lock (_state)
            {
                _state.PercentCompleted = percent;
            }

        }

        /// <summary>
        /// The single shared state. Every mutation happens under a lock on this object, and Discard
        /// replaces it as a whole.
        /// </summary>
        private ЗагрузкаЗакупокИзЕисJobState _state = new ЗагрузкаЗакупокИзЕисJobState();
        /// <summary>
        /// Mutable record of one search-and-load run. Its setters enforce the stage each piece of
        /// data belongs to.
        /// </summary>
        public class ЗагрузкаЗакупокИзЕисJobState
        {
            public JobStages Stage;
            public DateTime? StageStartTimeUtc;
            /// <summary>
            /// The last task started by StartBackgroundTask, with the stage at its start kept in
            /// currentTaskStage.
            /// </summary>
            public Task currentTask;
            internal JobStages  currentTaskStage;
            public AggregateException Error;
            /// <summary>
            /// Stage-local progress from 0 to 100, reset to 0 on every stage change.
            /// </summary>
            public int PercentCompleted = 0;
            public ЗакупкиImportResult ЗакупкиЕис;
            /// <summary>
            /// Keyed by ImportResultItemGuid, and null until the association step stores it.
            /// </summary>
            public Dictionary<string, ЗакупкаCorrespondence> ЗакупкаCorrespondences;
            public ЗагрузкаЗакупокJobReport JobReport;
            /// <summary>
            /// Each state gets its own source, so a token cancelled by Discard never affects the
            /// next search.
            /// </summary>
            public CancellationTokenSource cancelationTokenSource = new CancellationTokenSource();
            /// <summary>
            /// Failure and completion are not stored separately but derived from Stage.
            /// </summary>
            public bool Faulted { get { return Stage == JobStages.Failed; } }
            public bool Completed { get { return Stage == JobStages.SavingCompleted; } }
            public IList<string> CorrespondenceWarnings { get; private set; }
            public int ЗаказчикId { get; internal set; }
            public ЗакупкаSearchParams SearchParams { get; internal set; }

            public void SetЗакупкиЕис(ЗакупкиImportResult закупкиИзЕис)
            {
                if (Stage != JobStages.ReceivingЗакупки)
                {
                    throw new InvalidOperationException("not ReceivingЗакупки stage");
                }
                ЗакупкиЕис = закупкиИзЕис;
            }

            public void SetCorrespondences(IList<ЗакупкаCorrespondence> correspondences, IList<string> warnings)
            {
                if (Stage != JobStages.Association)
                {
                    throw new InvalidOperationException("not Association stage");
                }

                // ToDictionary throws ArgumentException on duplicate import GUIDs, which would
                // fault the search task.
                ЗакупкаCorrespondences = correspondences.ToDictionary(x => x.ЗакупкаИзЕисProjection.ImportResultItemGuid);
                CorrespondenceWarnings = warnings;
            }

            /// <summary>
            /// Transitions are strict and a mismatch throws. For example, ChangeStage(ReadyToSave,
            /// LoadingAndSaving) called at Association throws "stage is not ReadyToSave". It also
            /// stamps the stage start time and resets progress.
            /// </summary>
            public void ChangeStage(JobStages from, JobStages to)
            {
                if (Stage != from)
                {
                    throw new InvalidOperationException("stage is not " + from);
                }
                Stage = to;
                StageStartTimeUtc = DateTime.UtcNow;
                PercentCompleted = 0;
            }

            /// <summary>
            /// Unlike the other setters, this one does not check the stage.
            /// </summary>
            public void SetJobReport(ЗагрузкаЗакупокJobReport report)
            {
                JobReport = report;
            }
        }
        /// <summary>
        /// Payloads of the statistics events the job sends through Statistics.Event.
        /// </summary>
        public class PurchaseImport
        {
            public class SearchParams
            {
                public IList<Закон> laws { get; set; }
                public SimpleDateInterval contrSign { get; set; }
                public SimpleDateInterval notif { get; set; }
                public SimpleDateInterval execution { get; set; }
                public SimpleDateInterval anyActivity { get; set; }

                /// <summary>
                /// Copies the law list and the four date intervals. Any exception, such as from
                /// null pars or a null law list, yields null instead.
                /// </summary>
                public static SearchParams ToSearchParams(ЗакупкаSearchParams pars)
                {
                    try
                    {
                        return new SearchParams
                        {
                            laws = pars.Законы.ToList(),
                            notif = pars.ДатаПубликацииИзвещения,
                            contrSign = pars.ДатаЗаключенияКонтракта,
                            execution = pars.ДатаДокументаИсполнения,
                            anyActivity = pars.ДатаЛюбойАктивности
                        };
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
            public class StartSearch : StatisticsEventBase
            {
                public SearchParams pars;
                public string job;
            }
            /// <summary>
            /// Sent by Discard. stage holds the name of the stage that was interrupted.
            /// </summary>
            public class JobDiscarded : StatisticsEventBase
            {
                public string job;
                public string stage;
            }
            public class SearchCompleted : StatisticsEventBase
            {
                public int searchDurationSec;
                public string job;
                public int foundCount;
            }
            /// <summary>
            /// Sent once per load, after the report is stored. The job only ever sets success to
            /// true.
            /// </summary>
            public class SaveComplete : StatisticsEventBase
            {
                public bool success;
                public SearchParams pars;
                public string job;
                public int successCnt;
                public int failCnt;
                public PurchasePart partsToImport;
                public string gridFilter;
            }
        }
    }
}
