/*
 * Merges procurement records parsed from an import with their matching database records and saves
 * them in batches. MergeWithDbAndSaveЗакупки drops items that carry parse errors, sorts the rest,
 * and then works through them 30 at a time, each batch in its own unit of work. For each batch it
 * loads the matched records with ReadЗакупкиИзБазы and decides per item whether to create, skip or
 * merge. It then passes the merged entities to SaveЗакупки, which turns the outcome into per-item
 * result records and reports failure by a flag rather than an exception. That flag ends the batch
 * loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Security;
using Costs.Eis.ContractsAndNotifications.СозданиеЗакупокИзXml;
using Costs.Server.Controllers.Adapters;
using Costs.Server.ExceptionUtilities;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;

using NHibernate;

using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.NHibernate;

namespace Costs.Server.ЗагрузкаЗакупокИзЕис
{
    public class ЗакупкаSaveService
    {
        IЗакупкаRepository закупкаRepository;
        IUnitOfWorkFactory uowFactory;
        ИзвещенияИКонтрактыImportRepositoryAdapter извещенияИКонтрактыImportRepositoryAdapter;
        private readonly ILog log;

        public ЗакупкаSaveService(
            IЗакупкаRepository закупкаRepository,
            IUnitOfWorkFactory uowFactory,
            ИзвещенияИКонтрактыImportRepositoryAdapter извещенияИКонтрактыImportRepositoryAdapter,
            ILog log)
        {
            this.закупкаRepository = закупкаRepository;
            this.uowFactory = uowFactory;
            this.извещенияИКонтрактыImportRepositoryAdapter = извещенияИКонтрактыImportRepositoryAdapter;
            this.log = log;
        }

        /// <summary>
        /// Returns one result holding per-item outcomes and all collected messages. It throws when
        /// a law has both Create and Sids off, and throws on cancellation between batches. An empty
        /// input skips the loop, so the progress division never runs with a zero count.
        /// </summary>
        internal ЗакупкиImportSaveResult MergeWithDbAndSaveЗакупки(
            IList<ЗакупкаCorrespondence> correspondences,
            Action<int> setProgressPercent,
            ЗакупкиImportResult закупкиИзЕисResult,
            ЗагрузкаЗакупокSettings загрузкаSettingsAll,
            CancellationToken cancellationToken,
            ISecurityUser user,
            bool withLkInfo,
            ModificationSource modificationSource)
        {
            // Each correspondence's ImportResultItemGuid is looked up here to reach the parsed
            // purchase and its source hashes.
            var importResultItemGuidLookup = закупкиИзЕисResult.ImportResultItems;
            var saveResultItems = new List<ЗакупкиImportSaveResultItem>();
            var additionalErrorMessages = new List<string>();
            
            // Items with errors are removed, and a single generic message is added however many
            // there are.
            var closedCorrespondences = correspondences.Where(x => x.ЗакупкаИзЕисProjection.Errors.Any());
            if (closedCorrespondences.Any())
            {
                additionalErrorMessages.Add("Закупки с ошибками не могут быть выбраны для сохранения в базу");
                correspondences = correspondences.Except(closedCorrespondences).ToList();
            }
            var merger = new PurchaseDataMerger(log);
            // Latest publication date comes first, then latest contract date. Null dates sort last
            // when descending. Registry numbers break ties so the batch order is stable.
            List<ЗакупкаCorrespondence> notProcessed = correspondences
                    .OrderByDescending(x => x.ЗакупкаИзЕисProjection.Извещение?.ДатаПубликации)
                    .ThenByDescending(x => x.ЗакупкаИзЕисProjection.Контракт?.ДатаЗаключения)
                    .ThenBy(x => x.ЗакупкаИзЕисProjection.Извещение?.РеестровыйНомерЗакупки)
                    .ThenBy(x => x.ЗакупкаИзЕисProjection.Контракт?.РеестровыйНомерКонтракта)
                    .ToList();
            // With 75 items the batches are 30, 30 and 15, and progress is reported as 40, 80 and
            // 100.
            const int ItemsAtOnce = 30;
            // One timestamp is shared by every item saved in this run.
            var importDateTime = DateTime.UtcNow;
            while(notProcessed.Any()) 
            {
                // Cancellation is checked only before a batch starts, so a batch in progress
                // always finishes.
                cancellationToken.ThrowIfCancellationRequested();
                var currentBatch = notProcessed.Take(ItemsAtOnce).ToList();
                using (var uow = uowFactory.Create())
                {
                    // Commit flush mode stops NHibernate from auto-flushing half-merged entities
                    // when queries run during the merge.
                    uow.GetSession().FlushMode = FlushMode.Commit; // отключаем flush, до заливки всех данных
                    // A null projection or an id of 0 means there is no database match, so only
                    // real ids are loaded.
                    var ids = currentBatch.Select(x =>x.ЗакупкаИзБазыProjection?.ЗакупкаId ?? 0).Where(x => x !=0 ).ToList();
                    var закупкиИзБазы = ReadЗакупкиИзБазы(uow, ids);
                    // Maps each merged entity to its source projection so SaveЗакупки can build
                    // result items. If two correspondences in a batch resolve to the same entity,
                    // Add throws.
                    var closedCorrespondenceDic = new Dictionary<object, ЗакупкаEisProjection>();
                    var closedЗакупки = new List<Закупка>();
                    foreach (var correspondence in currentBatch)
                    {
                        var importResultItem = importResultItemGuidLookup[correspondence.ЗакупкаИзЕисProjection.ImportResultItemGuid];
                        var imported = importResultItem.ImportedЗакупка;

                        ЗагрузкаЗакупокПоОдномуЗаконуSettings загрузкаSettings = загрузкаSettingsAll.ToОдинЗакон(imported.СпособЗакупки.Закон);
                        // A law with both switches off aborts the whole import, not just this
                        // item.
                        if (загрузкаSettings.Create == false && загрузкаSettings.Sids == false)
                        {
                            throw new InvalidOperationException("Этот закон выключен");
                        }
                        Закупка closed;

                        // Carries the settings and source hashes that IsEquivalent compares with
                        // the info stored on the existing record.
                        var importInfo = new ImportFromEisInfo
                        {
                            ЗагрузкаSettings = загрузкаSettings,
                            SourceHashes = importResultItem.SourceHashes,
                            AppVersion = "26.9.2"
                        };
                        // With no database match, a new entity is created only when Create is on.
                        // Otherwise the item is logged and skipped without adding a result item.
                        if (correspondence.ЗакупкаИзБазыProjection == null)
                        {
                            if (загрузкаSettings.Create == false)
                            {
                                log.Info("Нет соответствующей закупки в БД: закупка {0}, контракт {1}", 
                                    correspondence.ЗакупкаИзЕисProjection.Извещение?.РеестровыйНомерЗакупки, 
                                    correspondence.ЗакупкаИзЕисProjection.Контракт?.РеестровыйНомерКонтракта);
                                continue;
                            }
                            closed = new Закупка(imported.СпособЗакупки, imported.Заказчик);
                        }
                        else
                        {
                            // The id was loaded in ReadЗакупкиИзБазы; if the record was not found
                            // there, this indexer throws.
                            closed = закупкиИзБазы[correspondence.ЗакупкаИзБазыProjection.ЗакупкаId];
                            var existingInfo = closed.ИнформацияОбИнтеграцииСООС?.ЗагрузкаInfo;
                            // Records flagged as suspended are never overwritten. They are
                            // reported with ПриостановленаЗагрузка set.
                            if (closed.ИнформацияОбИнтеграцииСООС?.ПриостановитьЗагрузку ?? false)
                            {
                                log.Info("Закупка защищена от автозагрузки, пропускаем сохранение: закупка {0}, контракт {1}", 
                                    correspondence.ЗакупкаИзЕисProjection.Извещение?.РеестровыйНомерЗакупки, 
                                    correspondence.ЗакупкаИзЕисProjection.Контракт?.РеестровыйНомерКонтракта);
                                saveResultItems.Add(new ЗакупкиImportSaveResultItem
                                {
                                    ImportResultGuid = correspondence.ЗакупкаИзЕисProjection.ImportResultItemGuid,
                                    ПриостановленаЗагрузка = true,
                                    ЗакупкаId = correspondence.ЗакупкаИзБазыProjection.ЗакупкаId
                                });
                                continue;
                            }
                            // The `is ... or ... or ...` pattern forms one operand of &&. A record
                            // is skipped only when its stored import info matches and its last
                            // modification came from one of the three listed sources. An unchanged
                            // record last edited through any other source is merged again.
                            bool isEquivalent = importInfo.IsEquivalent(existingInfo) && closed.ModificationSource is ModificationSource.EisIntegration_MonitoringGZ or ModificationSource.EisIntegration_FillingApi or ModificationSource.ФормаЗакупки;
                            if (isEquivalent)
                            {
                                log.Info("Закупка уже загружена в БД, пропускаем сохранение: закупка {0}, контракт {1}", 
                                    correspondence.ЗакупкаИзЕисProjection.Извещение?.РеестровыйНомерЗакупки, 
                                    correspondence.ЗакупкаИзЕисProjection.Контракт?.РеестровыйНомерКонтракта);
                                saveResultItems.Add(new ЗакупкиImportSaveResultItem
                                { 
                                    ImportResultGuid = correspondence.ЗакупкаИзЕисProjection.ImportResultItemGuid, 
                                    SameDataSkip = true,
                                    ЗакупкаId = correspondence.ЗакупкаИзБазыProjection.ЗакупкаId
                                });
                                continue;
                            }
                        }

                        // The fourth argument is true exactly when creation is disabled for this
                        // law.
                        merger.PerformMerge(closed, imported, загрузкаSettings.PartsToOverwrite, !загрузкаSettings.Create, withLkInfo);
                        // Stamps time, source and import info so that the next run's IsEquivalent
                        // check can detect unchanged data.
                        closed.SetImportInfo(importDateTime, modificationSource, importInfo);
                        closedЗакупки.Add(closed);
                        closedCorrespondenceDic.Add(closed, correspondence.ЗакупкаИзЕисProjection);
                    }
                    // Called even when every item in the batch was skipped, in which case the list
                    // is empty.
                    var result = SaveЗакупки(
                        uow,
                        closedЗакупки,
                        user,
                        closedCorrespondenceDic);
                    saveResultItems.AddRange(result.Results);
                    additionalErrorMessages.AddRange(result.GetAllErrorMessages());
                    // With 75 items, after the first batch 45 remain, so progress is (75 - 45) *
                    // 100 / 75 = 40.
                    currentBatch.ForEach(x => notProcessed.Remove(x));
                    setProgressPercent((correspondences.Count - notProcessed.Count) * 100 / correspondences.Count);
                    // A failed save stops processing. Items in later batches get no result item.
                    if (result.Failed)
                    {
                        break;
                    }
                }
            }
            return new ЗакупкиImportSaveResult
            {
                AdditionalErrors = additionalErrorMessages,
                Results = saveResultItems
            };
        }

        /// <summary>
        /// Removes supply references and imports the entities through the adapter. Any exception is
        /// caught and turned into a result with Failed set, in which every entity in the batch is
        /// marked failed.
        /// </summary>
        private ЗакупкиImportSaveResult SaveЗакупки(
            IUnitOfWork uow,
            IList<Закупка> закупки,
            ISecurityUser user,
            Dictionary<object, ЗакупкаEisProjection> закупкаImportGuids)
        {
            try
            {
                foreach (var closed in закупки)
                {
                    // Runs for every entity before the adapter import.
                    closed.КаскадноеУдалениеСсылокНаПоставку();
                }
                извещенияИКонтрактыImportRepositoryAdapter.Import(uow, закупки, user);
            }
            catch (Exception e)
            {
                // The formatted exception text is both logged and returned as an additional error
                // for the caller.
                var errorMessage = e.PrintServerException();
                log.Error("Ошибка при сохранении закупок {0}", errorMessage);
                return new ЗакупкиImportSaveResult
                {
                    Failed = true,
                    FailedReason = "Ошибка при сохранении закупок",
                    AdditionalErrors = new List<string> { errorMessage },
                    Results = закупки.Select(x => new ЗакупкиImportSaveResultItem
                    {
                        ЗакупкаId = x.Id,
                        ImportResultGuid = закупкаImportGuids[x].ImportResultItemGuid,
                        ParseWarnings = закупкаImportGuids[x].Warnings,
                        NotOkContractPerformance223Infos = закупкаImportGuids[x].NotOkContractPerformance223Infos,
                        Failed = true
                    })
                    .ToList()
                };
            }
            // On success each entity gets a result item with the same fields but without Failed.
            return new ЗакупкиImportSaveResult
            {
                Results = закупки.Select(x => new ЗакупкиImportSaveResultItem
                {
                    ЗакупкаId = x.Id,
                    ImportResultGuid = закупкаImportGuids[x].ImportResultItemGuid,
                    ParseWarnings = закупкаImportGuids[x].Warnings,
                    NotOkContractPerformance223Infos =  закупкаImportGuids[x].NotOkContractPerformance223Infos
                })
                .ToList()
            };
        }

        /// <summary>
        /// Loads all requested records in one repository query and indexes them by Id. An empty id
        /// list gives an empty dictionary.
        /// </summary>
        private Dictionary<int, Закупка> ReadЗакупкиИзБазы(IUnitOfWork uow, IEnumerable<int> ids)
        {
            var found = закупкаRepository.GetAll(uow, x => ids.Contains(x.Id))
                .ToDictionary(x => x.Id);
            return found;
        }
    }
}
