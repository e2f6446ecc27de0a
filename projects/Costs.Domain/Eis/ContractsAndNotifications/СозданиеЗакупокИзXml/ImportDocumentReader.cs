/*
 * Merges a set of wrapped import documents into one Закупка and returns a ValidationResult
 * describing what went wrong. ReadToЗакупка first gathers every wrapper's errors. It then runs the
 * filter list over a copy of the documents, sorts them by type rank and publication date, and
 * merges four groups in order: notifications, protocols, contracts and contract procedures. Each
 * group goes to a reader chosen by the purchase's law, and each reader call is wrapped in
 * CatchImportExceptions. The shared validationResult field collects output from the readers, the
 * exception handler and the final post-processing, and it is replaced at the start of every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Contract;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.ContractCancellation;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Notice;
using Costs.Eis.ContractsAndNotifications.FZ223Merge;
using Costs.Eis.ContractsAndNotifications.FZ44Deserialization;
using Costs.Eis.Scheme.Fz44;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.ИмпортИзЕис.FZ223;
using Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Eis.ContractsAndNotifications.СозданиеЗакупокИзXml
{
    internal class ImportDocumentReader
    {
        /// <summary>
        /// Each filter receives the same mutable list and edits it in place. They run in this order
        /// before sorting, so each filter sees only what the earlier ones left.
        /// </summary>
        private readonly List<Action<IList<ImportDocumentWrapper>>> filters = new List<Action<IList<ImportDocumentWrapper>>>
        {
            ImportDocumentFilters.FilterErrors,
            ImportDocumentFilters.MarkCanceledProceduresRemoveCancelation,
            ImportDocumentFilters.CancelledNotifications,
            ImportDocumentFilters.FilterNotSupportedTypes
        };

        /// <summary>
        /// This provider is not called here; it is handed to the notification, protocol and
        /// contract readers, which call it themselves.
        /// </summary>
        private readonly Func<IList<СпособЗакупки>> всеСпособыЗакупкиProvider;
        private readonly IModuleSettings moduleSettings;
        private readonly ILog log;
        private readonly OkeiService _okeiService;
        /// <summary>
        /// Reset at the start of each ReadToЗакупка. The merge methods and CatchImportExceptions
        /// write into it, so it must be assigned before any of them run.
        /// </summary>
        private ValidationResult validationResult;
        private readonly ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаService;
        private readonly PostImportProcessor44 _postImportProcessor44;
        private readonly СтраныService _страныService;

        /// <summary>
        /// PostImportProcessor44 is created once here and reused by every ReadToЗакупка call on
        /// this instance, while the other readers are created fresh for each merge.
        /// </summary>
        public ImportDocumentReader(Func<IList<СпособЗакупки>> всеСпособыЗакупкиProvider, IModuleSettings moduleSettings, ILog log, OkeiService okeiService, ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService, СтраныService страныService)
        {
            if (всеСпособыЗакупкиProvider == null)
                throw new ArgumentNullException("всеСпособыЗакупкиProvider");
            if (moduleSettings == null)
                throw new ArgumentNullException("moduleSettings");
            if (log == null)
                throw new ArgumentNullException("log");
            if (okeiService == null)
                throw new ArgumentNullException("okeiService");
            if (оргПравоваяФормаService == null)
                throw new ArgumentNullException("оргПравоваяФормаService");
            this.всеСпособыЗакупкиProvider = всеСпособыЗакупкиProvider;
            this.moduleSettings = moduleSettings;
            this.log = log;
            _okeiService = okeiService;
            _оргПравоваяФормаService = оргПравоваяФормаService;
            _postImportProcessor44 = new PostImportProcessor44();
            _страныService = страныService;
        }

        /// <summary>
        /// tzMsk reaches only the non-223 notification reader, and загружатьЦелевуюСтатью reaches
        /// only the non-223 contract reader; the 223 readers ignore both.
        /// </summary>
        internal ValidationResult ReadToЗакупка(Закупка закупка, IList<ImportDocumentWrapper> purchaseDocs, bool загружатьЦелевуюСтатью, int? tzMsk)
        {
            validationResult = new ValidationResult();
            // Errors are taken from every wrapper before filtering, so errors on documents the
            // filters later drop still appear in the result.
            foreach (string error in purchaseDocs.SelectMany(x => x.Errors).ToList())
            {
                validationResult.AddError(error);
            }

            // Filtering and sorting work on this copy, so the caller's purchaseDocs list keeps its
            // contents and order.
            var resultDocs = purchaseDocs.ToList();
            filters.ForEach(f => f(resultDocs));
            // Sorting puts lower-ranked types first, so for each law the notifications are read
            // before the documents that modify or follow them. List.Sort is not stable, so
            // documents that compare equal may end up in any order.
            resultDocs.Sort(new PurchaseDataImportInfoComparer());

            // A document is merged only if its source type falls into one of the type groups
            // selected here and below; any other type is left unread.
            var notifications = resultDocs.Where(x => SupportedXmlTypes.ИзвещенияИИзменения.Contains(x.Source.GetType())
                                                      || x.Source is Notice223Intermediate).ToList();
            MergeNotifications(закупка, notifications, tzMsk);

            var protocols = resultDocs.Where(x => SupportedXmlTypes.ProtocolTypes.Contains(x.Source.GetType())).ToList();
            MergeProtocols(закупка, protocols);

            var contracts = resultDocs.Where(x => SupportedXmlTypes.ContractTypes.Contains(x.Source.GetType())
                                                  || x.Source is FZ223ContractImportData).ToList();
            MergeContracts(закупка, contracts, загружатьЦелевуюСтатью);

            // Existing performance information is cleared so the contract-procedure readers
            // rebuild it from the current documents instead of adding to old entries.
            закупка.Контракт?.ИнформацияОбИсполнении?.Clear();
            var contractProcedures = resultDocs.Where(x =>
                    SupportedXmlTypes.ContractProcedureTypes.Contains(x.Source.GetType())
                    || x.Source is FZ223PerformanceContractImportData
                    || x.Source is FZ223ContractCancellationImportData)
                .ToList();
            MergeContractProcedures(закупка, contractProcedures, moduleSettings.УдалятьПохожиеДокументыОбИсполнении);

            // The warning needs all of the following: explicit planning data, a non-blank registry
            // number, law ФЗ_44 and an empty specification list. For example, a 44 purchase with a
            // registry number but no specifications read gets the warning, while the same purchase
            // under 223 does not.
            if (закупка.ExplicitSpecifiedПланированиеЗакупки != null && закупка.ИнформацияОбИнтеграцииСООС != null &&
                !String.IsNullOrWhiteSpace(закупка.ИнформацияОбИнтеграцииСООС.РеестровыйНомерЗакупки) &&
                закупка.СпособЗакупки.Закон == Закон.ФЗ_44 && закупка.ExplicitSpecifiedПланированиеЗакупки.GetСпецификации().Count == 0)
            {
                validationResult.AddWarning("Не удалось загрузить ни одной спецификации в извещении");
            }

            УдалитьПроведениеДляЕдинственногоПоставщика(закупка);
            закупка.CalculateСуммыСпецификации();

            // The post-processor is chosen by law. If the law is neither ФЗ_223 nor ФЗ_44, or
            // СпособЗакупки is null here, no post-processing runs and only Denormalize follows.
            if (закупка.СпособЗакупки?.Закон == Закон.ФЗ_223)
            {
                validationResult.AddFromAnotherValidationResult(new PostImportProcessor223().PostProcess(закупка));
            }
            else if (закупка.СпособЗакупки?.Закон == Закон.ФЗ_44)
            {
                validationResult.AddFromAnotherValidationResult(_postImportProcessor44.PostProcess(закупка));
            }
            закупка.Denormalize();
            return validationResult;
        }

        /// <summary>
        /// Drops the explicit conduct data for sole-supplier purchases, except in the case of an
        /// authorized federal authority, where that data is kept.
        /// </summary>
        private void УдалитьПроведениеДляЕдинственногоПоставщика(Закупка mergeIn)
        {
            if (mergeIn.СпособЗакупки != null
                && mergeIn.СпособЗакупки.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик
                && mergeIn.СпособЗакупки.СлучайРазмещения != СлучайРазмещения.УполномоченныйОрганФедеральнойВласти)
            {
                mergeIn.ExplicitSpecifiedПроведениеЗакупки = null;
            }
        }

        private void MergeProtocols(Закупка закупка, IList<ImportDocumentWrapper> docs)
        {
            CatchImportExceptions(() =>
            {
                validationResult.AddFromAnotherValidationResult(
                    new ProtocolXmlReader(всеСпособыЗакупкиProvider, _оргПравоваяФормаService, _okeiService).ReadProtocols(закупка, docs));
            });
        }

        /// <summary>
        /// ФЗ_223 purchases use the 223 contract reader; every other law goes to ContractXmlReader,
        /// which also reads additional agreements.
        /// </summary>
        private void MergeContracts(Закупка закупка, IList<ImportDocumentWrapper> docs, bool загружатьЦелевуюСтатью)
        {
            if (закупка.СпособЗакупки.Закон == Закон.ФЗ_223)
            {
                CatchImportExceptions(() =>
                {
                    validationResult.AddFromAnotherValidationResult(
                        new Contract223Reader(всеСпособыЗакупкиProvider, _okeiService).ReadContract(закупка, docs));
                });
            }
            else
            {
                CatchImportExceptions(() =>
                {
                    validationResult.AddFromAnotherValidationResult(
                        new ContractXmlReader(всеСпособыЗакупкиProvider, _оргПравоваяФормаService, _страныService, _okeiService).ReadContractAndДопs(закупка, docs, загружатьЦелевуюСтатью));
                });
            }
        }

        /// <summary>
        /// The law is read outside CatchImportExceptions, so the choice between the 223 notice
        /// reader and NotificationXmlReader is made before any exception handling applies.
        /// </summary>
        private void MergeNotifications(Закупка закупка, IList<ImportDocumentWrapper> docs, int? tzMsk)
        {
            if (закупка.СпособЗакупки.Закон == Закон.ФЗ_223)
            {
                CatchImportExceptions(() =>
                {
                    validationResult.AddFromAnotherValidationResult(
                        new Notice223Reader(всеСпособыЗакупкиProvider, _okeiService).ReadNotice(закупка, docs));
                });
            }
            else
            {
                CatchImportExceptions(() =>
                {
                    validationResult.AddFromAnotherValidationResult(
                        new NotificationXmlReader(всеСпособыЗакупкиProvider, _okeiService).ReadNotifications(закупка, docs, tzMsk));
                });
            }
        }

        /// <summary>
        /// этапССидомУбиваетБезСида carries moduleSettings.УдалятьПохожиеДокументыОбИсполнении and
        /// is passed only to the non-223 reader.
        /// </summary>
        private void MergeContractProcedures(Закупка закупка, IList<ImportDocumentWrapper> docs, bool этапССидомУбиваетБезСида)
        {
            if (закупка.СпособЗакупки.Закон == Закон.ФЗ_223)
            {
                CatchImportExceptions(() =>
                {
                    validationResult.AddFromAnotherValidationResult(
                        new ContractProcedure223Reader().ReadContractProcedures(закупка, docs));
                });
            }
            else
            {
                CatchImportExceptions(() =>
                {
                    validationResult.AddFromAnotherValidationResult(
                        new ContractProcedureXmlReader(moduleSettings, _оргПравоваяФормаService ,_okeiService)
                            .ReadContractProcedures(закупка, docs, этапССидомУбиваетБезСида));
                });
            }
        }

        /// <summary>
        /// Turns a failed reader into an error entry in validationResult instead of a thrown
        /// exception, so later merge stages still run on whatever the failed stage had already
        /// changed. The catch clauses go from specific to general. RuntimeBinderException, raised
        /// by dynamic binding, and PurchaseDataMergerException add their bare message. Any other
        /// exception adds a prefixed message and is logged with its full type name.
        /// </summary>
        private void CatchImportExceptions(Action reader)
        {
            try
            {
                reader();
            }
            catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException rtbe)
            {
                log.Error("RuntimeBinderException:{0}\r\n{1}", rtbe.Message, rtbe.ToString());
                validationResult.AddError(rtbe.Message);
            }
            catch (PurchaseDataMergerException mde)
            {
                log.Error("PurchaseDataMergerException:{0}\r\n{1}", mde.Message, mde.ToString());
                validationResult.AddError(mde.Message);
            }
            catch (Exception e)
            {
                log.Error("{0}:{1}\r\n{2}", e.GetType().FullName, e.Message, e.ToString());
                validationResult.AddError("Не удалось загрузить документ в закупку: {0}", e.Message);
            }
        }
    }

    public static class ListUtils
    {
        /// <summary>
        /// Matches are copied with ToList before removal, so the list is not changed while Where is
        /// still enumerating it. Each Remove call deletes one equal element, so two equal matching
        /// items are both removed.
        /// </summary>
        public static void RemoveWhere<T>(this IList<T> list, Func<T, bool> removeCondition)
        {
            list.Where(removeCondition).ToList().ForEach(x => list.Remove(x));
        }
    }

    /// <summary>
    /// Orders documents by type rank, lowest first, and breaks ties by ДатаПубликации, earliest
    /// first.
    /// </summary>
    internal class PurchaseDataImportInfoComparer : IComparer<ImportDocumentWrapper>
    {
        /// <summary>
        /// Maps each source type to its rank. 223 ranks: contract 0, notice 1, performance 2,
        /// cancellation 3. 44 ranks: notifications 0, changes and protocols 10, placement result
        /// 15, contract sign 50 through cancellations 80.
        /// </summary>
        private readonly IDictionary<Type, int> _typesOrder;

        public PurchaseDataImportInfoComparer()
        {
            _typesOrder = new Dictionary<Type, int>()
            {
                {typeof (zfcs_contractSignType), 50},
                {typeof (zfcs_contract2015Type), 60},
                {typeof (zfcs_contractProcedure2015Type), 70},
                {typeof (zfcs_contractCancel2015Type), 80},
                {typeof (zfcs_contractProcedureCancel2015Type), 80},

                // 223
                {typeof(FZ223ContractImportData), 0},
                {typeof(FZ223PerformanceContractImportData), 2},
                {typeof(FZ223ContractCancellationImportData), 3},
                {typeof(Notice223Intermediate), 1}
            };

            // Извещения должны грузиться до всех остальных типов
            foreach (Type type in SupportedXmlTypes.NotificationTypes)
            {
                // Dictionary.Add throws if the type is already present, so these type sets must
                // not overlap each other or the initializer entries, or construction fails.
                _typesOrder.Add(type, 0);
            }

            // Изменения извещений могут изменять извещения.
            foreach (Type type in SupportedXmlTypes.NotificationChangesTypes)
            {
                _typesOrder.Add(type, 10);
            }

            foreach (Type type in SupportedXmlTypes.ProtocolTypes)
            {
                _typesOrder.Add(type, 10);
            }

            // The indexer overwrites or adds the entry, so placement results rank 15 and load
            // after the other protocols, whether or not they were in ProtocolTypes.
            _typesOrder[typeof(zfcs_placementResultType)] = 15;
        }

        public int Compare(ImportDocumentWrapper x, ImportDocumentWrapper y)
        {
            // An unranked x compares equal to anything. y is read with the indexer, so y's type
            // must be in the map whenever x's type is.
            if (!_typesOrder.ContainsKey(x.Source.GetType()))
            {
                return 0;
            }
            int diff = Comparer<int>.Default.Compare(_typesOrder[x.Source.GetType()], _typesOrder[y.Source.GetType()]);
            if (diff == 0)
            {
                // Example: a notification change and a protocol both rank 10, so the one with the
                // earlier ДатаПубликации sorts first.
                return x.ДатаПубликации.CompareTo(y.ДатаПубликации);
            }
            return diff;
        }
    }
}
