/*
 * Parses a contract-performance XML response into a ContractPerformance223ExtractionResult and
 * combines such results. Elements are found by the suffix of their lower-cased local name, so
 * namespaces and prefixes are ignored. ExtractFromString collects the GUIDs of items whose result
 * is OK and base64-decodes the single zip payload, keeping only archive entries whose names
 * contain one of those GUIDs. Every other item that has a GUID becomes a NotOk info paired with
 * its violation. TryExtractFromString wraps this without throwing, and
 * MergeWithContractTerminations folds a termination result into a performance result.
 */
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public static class ЗагрузкаИсполнения223RemoteServiceHelper
    {
        public static ContractPerformance223ExtractionResult ExtractFromString(
            string responseString,
            string contractRegNum,
            string? expectedEntityName = null)
        {
            var responseXml = XDocument.Parse(responseString);
            var zipEncodedData = ExtractZipEncodedData(responseXml);
            // Suffix matching means elements named item or contractItem both count; itemResult
            // does not, since its lowered name ends with result.
            var items = responseXml.Descendants().Where(x => x.Name.LocalName.ToLower().EndsWith("item"));
            var violations = responseXml.Descendants().Where(x => x.Name.LocalName.ToLower().EndsWith("violation"));

            var activeGuids = new List<string>();
            foreach (var item in items)
            {
                var itemResult = item.Descendants().FirstOrDefault(x => x.Name.LocalName.ToLower().EndsWith("itemresult"))?.Value;
                var entityName = item.Descendants().FirstOrDefault(x => x.Name.LocalName.ToLower().EndsWith("entityname"))?.Value;
                if (itemResult == "OK")
                {
                    // A null expectedEntityName accepts OK items of every entity name.
                    if (expectedEntityName == null || entityName == expectedEntityName)
                    {
                        // The first descendant whose name ends in guid is taken as the item's
                        // GUID.
                        activeGuids.Add(item.Descendants().FirstOrDefault(x => x.Name.LocalName.ToLower().EndsWith("guid"))?.Value!);
                    }
                }
            }

            // Only GUIDs that actually had an archive entry come back in ActiveGuids, and each is
            // added together with its document, so ActiveDocs and ActiveGuids stay index-aligned.
            var activeXmls = DecodeZipEncoded(zipEncodedData, activeGuids, out var activeGuidsWithDecodedDocuments);
            return new ContractPerformance223ExtractionResult
            {
                ContractRegNum = contractRegNum,
                ActiveDocs = activeXmls,
                ActiveGuids = activeGuidsWithDecodedDocuments,
                NotOkContractPerformance223Infos = CreateNotOkContractPerformance223Infos(items, violations).ToList(),
            };
        }

        public static bool TryExtractFromString(
            string responseString,
            string contractRegNum,
            string? expectedEntityName,
            out ContractPerformance223ExtractionResult result,
            out Exception? exception)
        {
            // Blank input counts as a successful, empty result that carries only the registration
            // number.
            if (string.IsNullOrWhiteSpace(responseString))
            {
                result = new ContractPerformance223ExtractionResult { ContractRegNum = contractRegNum };
                exception = null;
                return true;
            }

            // Any parsing or decoding failure is reported through exception and a false return
            // instead of propagating.
            try
            {
                result = ExtractFromString(responseString, contractRegNum, expectedEntityName);
                exception = null;
                return true;
            }
            catch (Exception ex)
            {
                result = new ContractPerformance223ExtractionResult { ContractRegNum = contractRegNum };
                exception = ex;
                return false;
            }
        }

        /// <summary>
        /// Lists the GUIDs whose item result was ERR_NOT_FOUND, skipping blank GUIDs.
        /// </summary>
        public static List<string> GetNotFoundGuids(ContractPerformance223ExtractionResult result)
        {
            return result.NotOkContractPerformance223Infos
                .Where(x => x.ItemResult == "ERR_NOT_FOUND" && !string.IsNullOrWhiteSpace(x.Guid))
                .Select(x => x.Guid!)
                .ToList();
        }

        /// <summary>
        /// Mutates and returns performances: termination documents and GUIDs are appended, and
        /// performance ERR_NOT_FOUND entries are dropped when the termination side accounts for
        /// them. For example, if performances reports guid G as ERR_NOT_FOUND and terminations has
        /// G active, G's error is removed and the termination document is added.
        /// </summary>
        public static ContractPerformance223ExtractionResult MergeWithContractTerminations(
            ContractPerformance223ExtractionResult performances,
            ContractPerformance223ExtractionResult terminations)
        {
            // GUIDs treated as resolved are the active termination GUIDs plus contractTerminate
            // entries refused with ERR_NOT_CUSTOMER_OR_REPRESENTATIVE.
            var terminationGuids = terminations.ActiveGuids
                .Concat(terminations.NotOkContractPerformance223Infos
                    .Where(x => x.EntityName == "contractTerminate" && x.ItemResult == "ERR_NOT_CUSTOMER_OR_REPRESENTATIVE")
                    .Select(x => x.Guid))
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .ToList()!;

            // Other contractTerminate errors replace the performance ERR_NOT_FOUND entry that has
            // the same GUID, so the termination error is reported instead.
            var terminationErrors = terminations.NotOkContractPerformance223Infos
                .Where(x => x.EntityName == "contractTerminate" && x.ItemResult != "ERR_NOT_FOUND")
                .Where(x => performances.NotOkContractPerformance223Infos
                    .Any(p => p.ItemResult == "ERR_NOT_FOUND" && p.Guid == x.Guid))
                .ToList()!;

            // Refused terminations are flagged as unavailable for the current certificate on the
            // termination result's own info objects.
            foreach (var info in terminations.NotOkContractPerformance223Infos
                .Where(x => x.EntityName == "contractTerminate" && x.ItemResult == "ERR_NOT_CUSTOMER_OR_REPRESENTATIVE"))
            {
                info.MarkAsTerminationUnavailableForCurrentCertificate();
            }

            performances.ActiveDocs.AddRange(terminations.ActiveDocs);
            performances.ActiveGuids.AddRange(terminations.ActiveGuids);
            performances.NotOkContractPerformance223Infos.RemoveAll(x => x.ItemResult == "ERR_NOT_FOUND" && terminationGuids.Contains(x.Guid!));
            performances.NotOkContractPerformance223Infos.RemoveAll(x => x.ItemResult == "ERR_NOT_FOUND" && terminationErrors.Any(e => e.Guid == x.Guid));
            performances.NotOkContractPerformance223Infos.AddRange(terminationErrors);
            return performances;
        }

        private static string? ExtractZipEncodedData(XDocument xml)
        {
            return xml.Descendants()
                .FirstOrDefault(x => x.Name.LocalName.ToLower().EndsWith("zipencodeddata"))?.Value;
        }

        /// <summary>
        /// Returns an empty list when there is no payload or no OK GUID, so an archive is opened
        /// only when at least one document is wanted.
        /// </summary>
        private static List<XDocument> DecodeZipEncoded(string? zipEncodedData, List<string> activeGuids, out List<string> activeGuidsWithDecodedDocuments)
        {
            activeGuidsWithDecodedDocuments = new List<string>();

            if (string.IsNullOrWhiteSpace(zipEncodedData) || activeGuids.Count == 0)
            {
                return new List<XDocument>();
            }

            byte[] content = Convert.FromBase64String(zipEncodedData);
            return UnzipXDocument(content, activeGuids, activeGuidsWithDecodedDocuments);
        }

        private static List<XDocument> UnzipXDocument(byte[] compressed, List<string> activeGuids, List<string> activeGuidsWithDecodedDocuments)
        {
            using (var readBall = new MemoryStream(compressed))
            using (var archive = new ZipArchive(readBall))
            {
                var documents = new List<XDocument>();
                foreach (var entry in archive.Entries)
                {
                    // An entry is kept when its name contains an OK GUID. For example, entry
                    // x_G1.xml with GUIDs [G1, G2] yields G1, and entries that match none are
                    // skipped.
                    var activeGuid = activeGuids.FirstOrDefault(x => entry.Name.Contains(x));
                    if (activeGuid != null)
                    {
                        documents.Add(XDocument.Load(entry.Open()));
                        activeGuidsWithDecodedDocuments.Add(activeGuid);
                    }
                }

                return documents;
            }
        }

        /// <summary>
        /// A lazy iterator that pairs each non-OK item having a GUID with the first violation whose
        /// first descendant ending in name equals that GUID, or with null if there is none.
        /// </summary>
        private static IEnumerable<NotOkContractPerformance223Info> CreateNotOkContractPerformance223Infos(
            IEnumerable<XElement> items,
            IEnumerable<XElement> violations)
        {
            foreach (var item in items)
            {
                var itemGuid = item.Descendants().FirstOrDefault(x => x.Name.LocalName.ToLower().EndsWith("guid"))?.Value;
                var itemResult = item.Descendants().FirstOrDefault(x => x.Name.LocalName.ToLower().EndsWith("itemresult"))?.Value;
                // Items without a GUID are left out even when their result is not OK.
                if (itemGuid != null && itemResult != "OK")
                {
                    var violation = violations
                        .FirstOrDefault(c => c.Descendants().FirstOrDefault(x => x.Name.LocalName.ToLower().EndsWith("name"))?.Value == itemGuid);
                    yield return new NotOkContractPerformance223Info(item, violation);
                }
            }
        }
    }
}
