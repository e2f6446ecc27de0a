/*
 * Filters a batch of imported registry documents, each wrapped in ImportDocumentWrapper and told
 * apart by its deserialized Source type. Some filters change the caller's list in place. Others
 * return a new list and leave the input untouched. Several drop a cancellation document after
 * applying it to the document it cancels. Removal in CancelledNotifications depends on the order
 * of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Eis.ContractsAndNotifications.FZ44Deserialization;
using Costs.Eis.Scheme.Fz44;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;

namespace Costs.Eis.ContractsAndNotifications.СозданиеЗакупокИзXml
{
    public static class ImportDocumentFilters
    {
        /// <summary>
        /// Matches are copied to a list first, so the source list is not changed while it is being
        /// enumerated. Each match then removes the first equal element.
        /// </summary>
        private static void RemoveAll(this IList<ImportDocumentWrapper> list, Func<ImportDocumentWrapper, bool> removeCondition)
        {
            list.Where(removeCondition).ToList().ForEach(x => list.Remove(x));
        }

        public static void FilterErrors(IList<ImportDocumentWrapper> list)
        {
            // Drops wrappers that have no deserialized Source or that recorded any error.
            list.RemoveAll(z => z.Source == null || z.Errors.Any());
        }

        public static List<ImportDocumentWrapper> RemoveCanceledProtocols(IList<ImportDocumentWrapper> purchaseDocuments)
        {
            var cancelProtocols = purchaseDocuments.Where(x => x.IsProtocolCancellation()).ToList();

            // Except has set semantics, so duplicate wrappers also collapse to one here.
            var protocols = purchaseDocuments.Except(cancelProtocols).ToList();

            var cancellationsByHref = cancelProtocols.Where(x => !string.IsNullOrEmpty(x.Href))
                                                     .ToLookup(x => x.Href);
            var cancellationsByHrefExternal = cancelProtocols.Where(x => !string.IsNullOrEmpty(x.HrefExternal))
                                                             .ToLookup(x => x.HrefExternal);

            // Cancellations with Href take priority. If any exist, the HrefExternal and
            // number-only rules are never consulted. A protocol is removed only when a
            // cancellation with the same Href names its ProtocolNumber.
            if (cancellationsByHref.Count != 0)
            {
                return protocols.Where(x =>
                           !x.IsProtocol() || x.Href == null || !cancellationsByHref.Contains(x.Href) ||
                           !cancellationsByHref[x.Href].Any(doc =>
                               doc.CanceledProtocolNumber == x.ProtocolNumber)).ToList();
            }

            if (cancellationsByHrefExternal.Count != 0)
            {
                return protocols.Where(x =>
                           !x.IsProtocol() || x.HrefExternal == null || !cancellationsByHrefExternal.Contains(x.HrefExternal) ||
                           !cancellationsByHrefExternal[x.HrefExternal].Any(doc =>
                               doc.CanceledProtocolNumber == x.ProtocolNumber)).ToList();
            }

            // This is the fallback when no cancellation has either link. It collects cancelled
            // numbers from every document and removes by number only, and only for План223.
            // Example: a number-only cancellation of "5" removes a План223 protocol "5" but keeps
            // protocol "5" of another part.
            ISet<string> protocolCancelNumbers =
                new HashSet<string>(purchaseDocuments.Select(z => z.CanceledProtocolNumber)
                    .Where(z => z != null).Distinct());

            return protocols
                .Where(z => z.PurchasePart != PurchasePart.План223 || !protocolCancelNumbers.Contains(z.ProtocolNumber))
                .ToList();
        }

        public static IList<ImportDocumentWrapper> RemoveOldPlacementResults(IList<ImportDocumentWrapper> purchaseDocuments)
        {
            var placementResults =
                purchaseDocuments.Where(x => x.Source is zfcs_placementResultType)
                    .Select(x => (x, x.Source as zfcs_placementResultType)).ToList();

            // With zero or one placement result, the same list instance is returned unchanged.
            if (placementResults.Count <= 1)
            {
                return purchaseDocuments;
            }

            // Keeps only the newest placement result by createDate. The sort is stable, so among
            // equal dates the earliest in the input survives.
            var docsToRemove = placementResults.OrderByDescending(x => x.Item2.createDate).Skip(1).Select(x => x.Item1);
            return purchaseDocuments.Except(docsToRemove).ToList();
        }

        public static void MarkCanceledProceduresRemoveCancelation(IList<ImportDocumentWrapper> list)
        {
            // Collects the ids of procedures named by cancellation documents.
            var canceledIds =
                new HashSet<long>(list.Select(i => i.Source).OfType<zfcs_contractProcedureCancel2015Type>()
                    .Select(z => z.cancelledProcedureId));

            list.ToList().ForEach(item =>
            {
                // Every item's Canceled flag is overwritten, so items that are not procedures, or
                // whose procedure is not cancelled, are reset to false.
                item.Canceled = item.Source is zfcs_contractProcedure2015Type tender && canceledIds.Contains(tender.id);
            });

            // Cancellation documents are removed only after the marking, because the ids come from
            // them.
            list.RemoveAll(z => z.Source is zfcs_contractProcedureCancel2015Type);
        }

        public static void CancelledNotifications(IList<ImportDocumentWrapper> list)
        {
            // Walks backward and removes each cancel failure together with the nearest earlier
            // notification cancel. Example: [Cancel, X, Failure] leaves [X].
            int i = list.Count - 1;
            while (i >= 0)
            {
                if (list[i].Source is zfcs_notificationCancelFailureType)
                {
                    list.RemoveAt(i);
                    i--;

                    for (int j = i; j >= 0; j--)
                    {
                        if (list[j].Source is zfcs_notificationCancelType)
                        {
                            list.RemoveAt(j);
                            // Removing an element below i shifts the current position down by one,
                            // so i is lowered to stay aligned.
                            i--;
                            break;
                        }
                    }
                }
                else
                {
                    i--;
                }
            }
        }

        public static void FilterNotSupportedTypes(IList<ImportDocumentWrapper> list)
        {
            // The supported types are the notification, notification change and protocol types,
            // five contract types, and four types added below.
            HashSet<Type> supportedTypes =
                new HashSet<Type>(SupportedXmlTypes.NotificationTypes
                    .Concat(SupportedXmlTypes.NotificationChangesTypes)
                    .Concat(SupportedXmlTypes.ProtocolTypes))
                {
                    typeof(zfcs_contractSignType),
                    typeof(zfcs_contract2015Type),
                    typeof(zfcs_contractProcedureCancel2015Type),
                    typeof(zfcs_contractProcedure2015Type),
                    typeof(zfcs_contractCancel2015Type),
                };

            supportedTypes.Add(typeof(ContractsAndNotifications.FZ223Deserialization.Notice.Notice223Intermediate));
            supportedTypes.Add(typeof(ContractsAndNotifications.FZ223Deserialization.Contract.FZ223ContractImportData));
            supportedTypes.Add(typeof(Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract.FZ223PerformanceContractImportData));
            supportedTypes.Add(typeof(ContractsAndNotifications.FZ223Deserialization.ContractCancellation.FZ223ContractCancellationImportData));

            // Items with a null Source are kept here. FilterErrors is what removes them.
            RemoveAll(list, z => z.Source != null && !supportedTypes.Contains(z.Source.GetType()));
        }
    }
}
