/*
 * Rebuilds a cache of purchase records in batches ordered by id, then removes old cache entries,
 * unless a maintenance setting read from the server configs folder turns it off. DoWork walks the
 * records by passing the next id returned by each UpdateBatch call into the following call, until
 * the repository returns null. Along the way it reports progress through the shared server state
 * against a total that GetUpdateCount counts once. Each batch and the cleanup run in their own
 * unit of work and committed transaction, so finished batches stay saved if a later one fails. Up
 * to ten full passes are tried, ten seconds apart, after which a failure statistic is sent and an
 * exception thrown.
 */
using System;
using System.Diagnostics;
using ApplicationsConstants;
using Costs.ClientApi.Core;
using Costs.DbConnectivity;
using Costs.Domain;
using Costs.Models.Закупки;
using Costs.Statistic;
using Costs.Statistic.Статистика;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Tasks
{
    public class ЗакупкаCacheUpdateService
    {
        /// <summary>
        /// Rows per normal batch; after a batch fails, the same range is retried one row at a time.
        /// </summary>
        private const int BatchSize = 100;
        private readonly ILog logger;
        private readonly IUnitOfWorkFactory uowFactory;
        private readonly IЗакупкаRepository закупкаRepository;
        private readonly ServerStateInfo _serverState;
        private readonly MaintenanceSettingsManager _maintenanceSettingsManager;

        public ЗакупкаCacheUpdateService(
            ILog logger,
            IUnitOfWorkFactory uowFactory,
            IЗакупкаRepository закупкаRepository,
            ServerStateInfo serverState)
        {
            this.logger = logger;
            this.uowFactory = uowFactory;
            this.закупкаRepository = закупкаRepository;
            _serverState = serverState;
            _maintenanceSettingsManager = new MaintenanceSettingsManager(CostsPaths.ServerConfigsPath);
        }

        public void DoWork()
        {
            // Checked before any database work; when set, DoWork returns without touching the
            // cache or sending statistics.
            if (_maintenanceSettingsManager.ReadSettings().StopCacheUpdater)
            {
                logger.Info("Обновление кэша закупки выключено в ProgramData");
                return;
            }

            logger.Info("Начинается обновление кэша закупки до версии {0}", Costs.VersionInfo.VersionInfo.ЗакупкаCacheAlgorithmVersion);
            Exception failure = null;

            var stopWatch = new Stopwatch();
            stopWatch.Start();

            // Becomes true once any batch returns a next id; it decides whether the performance
            // statistic is sent and is not reset between attempts.
            var touched = false;

            // Null until the first batch, then counted once and kept for later attempts, so a
            // retry does not count again.
            int? updateCount = null;
            int updatedCount = 0;
            // Each attempt scans again from id 0; an exception that escapes the inner loop or the
            // cleanup ends the attempt.
            for (var attempt = 0; attempt < 10; attempt++) {
                try {
                    // Zero starts the scan; a null returned by the repository means no records
                    // remain and ends the loop.
                    int? id = 0;
                    while (id != null) {
                        try {

                            if (updateCount == null) {
                                updateCount = GetUpdateCount();
                            }

                            UpdateBatch(ref touched, ref id, BatchSize);
                            // Adds the full batch size even for a short last batch, so the raw
                            // percentage can pass 100 and is clamped below.
                            updatedCount += BatchSize;
                            if (updateCount.GetValueOrDefault() > 0) {
                                // Example: with 250 rows to update, after the third batch
                                // updatedCount is 300, and 300*100/250 = 120 is clamped to 100.
                                // Skipped when the count is zero, which avoids dividing by zero.
                                _serverState.StateProgressPercent = Math.Min(100, updatedCount * 100 / updateCount.Value);
                            }
                        }
                        catch (Exception exp) {
                            logger.Error("Ошибка обновления кэша закупки. id = {0} batchSize = {1}\n{2}", id, BatchSize, exp);
                            // Retries from the same id one record at a time so the rest of the
                            // range is still processed; if a single record fails here, the
                            // exception goes to the outer catch and the whole attempt is repeated.
                            while (id != null) {
                                logger.Info("trying id = {0}", id);
                                UpdateBatch(ref touched, ref id, 1);
                            }
                        }
                    }

                    using (var uow = uowFactory.Create()) {
                        using (var tr = uow.BeginTransaction()) {
                            // Reached only after the scan got to the end, and runs in its own
                            // transaction.
                            закупкаRepository.RemoveOldCache(uow);
                            tr.Commit();
                        }
                    }

                    stopWatch.Stop();
                    if (touched) {
                        Statistics.Event(
                            StatisticActions.ServerPerformance.UpdateZakupkaCache,
                            new { TotalSeconds = (int)stopWatch.Elapsed.TotalSeconds });
                    }

                    logger.Info(
                        "Обновление кэша закупки успешно завершено. Время выполнения (сек): {0} были изменения:{1}",
                        (int)stopWatch.Elapsed.TotalSeconds, touched);

                    // Success leaves the retry loop; the code below runs only after all ten
                    // attempts failed.
                    return;
                }
                catch (Exception exp) {
                    failure = exp;
                    logger.Error("Ошибка обновления кэша закупки {0}", exp);
                    // Pause before the next full attempt.
                    System.Threading.Thread.Sleep(TimeSpan.FromSeconds(10));
                }
            }

            stopWatch.Stop();
            logger.Error("Закончились попытки обновить кэш закупки. Не получилось.");
            Statistics.Event(
                StatisticActions.ServerOperationFailure.UpdateZakupkaCacheError,
                new { exp = failure });

            // Only the last attempt's exception is kept, and it goes into the statistic rather
            // than becoming the inner exception here.
            throw new Exception("Ошибка обновления кэша закупки");
        }

        /// <summary>
        /// Updates up to batchSize records starting at id and writes back the id where the next
        /// batch starts, or null when done; id must not be null. id and touched change only after
        /// the commit returns, so a failed batch leaves id at its start and the caller can retry
        /// from there.
        /// </summary>
        private void UpdateBatch(ref bool touched, ref int? id, int batchSize)
        {
            using (var uow = uowFactory.Create()) {
                using (var tr = uow.BeginTransaction()) {
                    var nextId = закупкаRepository.UpdateCache(uow, id.Value, batchSize);
                    tr.Commit();
                    id = nextId;
                    logger.Debug("id={0} batchSize = {1}", id, batchSize);
                    touched |= id.HasValue;
                }
            }
        }

        /// <summary>
        /// Number of rows the update will process, used only as the progress denominator; the
        /// transaction is opened for the read and never committed.
        /// </summary>
        private int GetUpdateCount()
        {
            using (var uow = uowFactory.Create()) {
                using (uow.BeginTransaction()) {
                    return закупкаRepository.UpdateCacheRowCount(uow);
                }
            }
        }
    }
}
