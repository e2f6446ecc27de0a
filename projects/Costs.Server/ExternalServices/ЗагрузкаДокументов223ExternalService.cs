/*
 * Calls the importer HTTP service for 223-law documents. GetNotificationAndContractData sends
 * contract and notice registry numbers in two concurrent POSTs and turns each returned JSON
 * document into XML. For notices it also deserializes the root-tag type into an intermediate
 * entity. Both loaders append to one shared Fz223XmlDocuments under a lock. The id lookups send
 * GET requests with query strings, return the deserialized content on success and otherwise throw
 * the response's exception. One HttpClient, created in the constructor, serves every call.
 */
using Costs.Eis.ContractsAndNotifications;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Notice;
using Costs.NetUtils;
using MoreLinq;
using Newtonsoft.Json;
using Mirivex.Clr;
using SimpleDate = Costs.ClientApi.Interfaces.SimpleDate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Costs.ClientApi.ServerInteraction.Services;

namespace Costs.Server.ExternalServices
{
    /// <summary>
    /// Fetches 223 purchase notices, contracts and identifier lists from the importer service.
    /// </summary>
    public sealed class ЗагрузкаДокументов223ExternalService : IЗагрузкаДокументов223ExternalService
    {
        private readonly System.Net.Http.HttpClient _importersClient;
        private readonly Notice223TypesMapper _notice223TypesMapper;
        private readonly Notice223IntermediateParser _notice223Parser;

        public ЗагрузкаДокументов223ExternalService(
            ICostsServerOptions serverOptions,
            Notice223TypesMapper notice223TypesMapper,
            Notice223IntermediateParser notice223Parser,
            Server.Core.IHttpClientFactory httpClientFactory)
        {
            _notice223TypesMapper = notice223TypesMapper;
            _notice223Parser = notice223Parser;
            // Every request below uses a relative path, so this client is built from the importers
            // service URL.
            _importersClient = httpClientFactory.CreateHttpClient(serverOptions.ImportersServiceUrl);
        }

        /// <summary>
        /// Each pair gives its cn to the contract request and its pn to the notice request, passed
        /// as they are, so null or repeated numbers go through. If either request fails, awaiting
        /// WhenAll rethrows and nothing is returned.
        /// </summary>
        public async Task<Fz223XmlDocuments> GetNotificationAndContractData(IList<PurchaseAndContractRegnumPair> purchaseAndContract223Regnums)
        {
            var documents = new Fz223XmlDocuments();
            // Contracts and notices are fetched concurrently and both append to the same result
            // object, which is why each addition locks it.
            await Task.WhenAll(
                new List<Task>()
                {
                AddContractDocs(documents, purchaseAndContract223Regnums.Select(x => x.cn).ToList()),
                AddNotificationDocs(documents, purchaseAndContract223Regnums.Select(x => x.pn).ToList())
            });
            // Each list is filled by only one loader, so it keeps the order the service returned.
            return documents;
        }

        public async Task<IList<string>> GetGontractIdsByPn(string purchaseNumber, string inn, string kpp)
        {
            // Query values are inserted without URL escaping, so they must not contain reserved
            // characters.
            var url = $"api/misc/GetGontractIdsByPn223?purchaseNumber={purchaseNumber}&inn={inn}&kpp={kpp}";
            // ResponseHeadersRead lets the await finish once headers arrive; the body is read
            // afterwards, still inside the using block.
            using (var response = await _importersClient.GetAsync(url, System.Net.Http.HttpCompletionOption.ResponseHeadersRead))
            {
                if (response.IsSuccessStatusCode)
                {
                    // Blank identifiers are dropped and duplicates removed before returning.
                    return response.GetContent<IList<string>>().Where(x => !string.IsNullOrWhiteSpace(x)).Distinct().ToList();
                }
                // Any non-success status becomes an exception, so callers never get an empty list
                // for a failed call.
                throw response.CreateException();
            }
        }

        /// <summary>
        /// Works like GetGontractIdsByPn, but it looks up notices from a contract number and uses
        /// its own route.
        /// </summary>
        public async Task<IList<string>> GetNotificationIdsByCn(string contractNumber, string inn, string kpp)
        {
            var url = $"api/Misc/GetNotificationIdsByCn223?contractNumber={contractNumber}&inn={inn}&kpp={kpp}";
            using (var response = await _importersClient.GetAsync(url, System.Net.Http.HttpCompletionOption.ResponseHeadersRead))
            {
                if (response.IsSuccessStatusCode)
                {
                    return response.GetContent<IList<string>>().Where(x => !string.IsNullOrWhiteSpace(x)).Distinct().ToList();
                }
                throw response.CreateException();
            }
        }

        public async Task<IList<PurchaseAndContract223IdsInfo>> Search223ЗакупкаIds(
           string inn,
           string kpp,
           SimpleDate firstDate,
           SimpleDate lastDate,
           bool useContractProcedures)
        {
            // Only inn is required; kpp may be empty or null and is inserted into the query as it
            // is.
            if (string.IsNullOrEmpty(inn)) throw new ArgumentNullException(nameof(inn));
            // firstDate must fall in the years 1900 to 9999; lastDate may not exceed 9999 or
            // precede firstDate.
            if (firstDate.Year < 1900 || firstDate.Year > 9999) throw new ArgumentOutOfRangeException(nameof(firstDate));
            // A lastDate equal to firstDate is allowed and covers that one day.
            if (lastDate.Year > 9999 || lastDate.ToDateTime() < firstDate.ToDateTime())
                throw new ArgumentOutOfRangeException(nameof(lastDate));

            // True searches by activity; false searches by contract signing date.
            string urlPath = useContractProcedures ? "GetIDsByActivity223" : "GetIDsByContractSignDate223";
            // toDate is one day past lastDate so the whole last day is included, for example
            // 2020-03-31 is sent as 2020-04-01.
            var url = $"api/misc/{urlPath}?inn={inn}&kpp={kpp}&fromDate={firstDate.ToDateTime():yyyy-MM-dd}&toDate={lastDate.ToDateTime().AddDays(1):yyyy-MM-dd}";
            using (var response = await _importersClient.GetAsync(url, System.Net.Http.HttpCompletionOption.ResponseHeadersRead))
            {
                if (response.IsSuccessStatusCode)
                {
                    // Copied into a new list.
                    return response.GetContent<IList<PurchaseAndContract223IdsInfo>>().ToList();
                }
                throw response.CreateException();
            }
        }

        /// <summary>
        /// Makes a single request for all contract numbers.
        /// </summary>
        private async Task AddContractDocs(Fz223XmlDocuments documents,
            List<string> contractRegNums)
        {
            // One ContractDocs entry may carry several JSON documents, and each becomes its own
            // XML item.
            foreach (var contract in await GetContractsDocs(contractRegNums))
            {
                // Each document arrives as a JSON string and is converted to XML, tagged with its
                // contract registry number.
                var contractDocs = contract.Docs.Select(
                    s => new Fz223ContractXmlDocument
                    {
                        xdoc = JsonConvert.DeserializeXNode(s),
                        ContractRegnum = contract.RegNum
                    }).ToList();
                // Shared with the concurrent notice loader, whose list additions also lock this
                // object.
                lock (documents)
                {
                    // Adds a whole contract's documents at once, so they stay next to each other
                    // in the list.
                    documents.Contracts.AddRange(contractDocs);
                }
            }
        }

        /// <summary>
        /// The registry number list is the POST body; a failed status throws, and that fault
        /// reaches GetNotificationAndContractData.
        /// </summary>
        private async Task<List<ContractDocs>> GetContractsDocs(List<string> contractRegNums)
        {
            using (var response =
                await _importersClient.PostAsync("api/contract223/GetContracts223Docs", contractRegNums))
            {
                if (response.IsSuccessStatusCode)
                {
                    return response.GetContent<List<ContractDocs>>();
                }
                throw response.CreateException();
            }
        }

        /// <summary>
        /// Builds notices like AddContractDocs, then parses each one before adding it.
        /// </summary>
        private async Task AddNotificationDocs(Fz223XmlDocuments documents,
            List<string> notificationRegNums)
        {
            foreach (var notification in await GetNotificationDocs(notificationRegNums))
            {
                var notifiationDocs = notification.Docs.Select(
                    s => new Fz223Notification
                    {
                        xdoc = JsonConvert.DeserializeXNode(s),
                        PurchaseNumber = notification.RegNum
                    }).ToList();

                // Each notice is typed by its root tag, deserialized and reduced to an
                // intermediate entity; any failure leaves Entity unset but the notice is still
                // kept.
                notifiationDocs.ForEach((Fz223Notification fe) =>
                {
                    try
                    {
                        // LocalName ignores the XML namespace, so the mapper is keyed on the bare
                        // tag.
                        var tagName = fe.xdoc.Root.Name.LocalName;
                        var ntype = _notice223TypesMapper.ТипИзвещенияПоТэгу(tagName);
                        // A Deserialize result that is not an IPurchaseNotice throws an
                        // InvalidCastException, which the empty catch swallows.
                        var docType = (Costs.Eis.Scheme.Scheme223.Current.IPurchaseNotice)Mirivex.Clr.XmlHelper.Deserialize(ntype, fe.xdoc);
                        // A missing Body or Item leaves entity null, and that null is still passed
                        // to the parser.
                        var entity = docType?.Body?.Item;
                        // The notice type is mapped to its enumeration element so the parser knows
                        // which shape entity has.
                        fe.Entity = _notice223Parser.ExtractIntermediateEntity(_notice223TypesMapper.ЭлементПеречисленияПоТипу(ntype), entity);
                    }
                    catch (Exception)
                    {
                    }
                });

                // Same lock object as AddContractDocs, since both loaders write into documents at
                // the same time.
                lock (documents)
                {
                    documents.Notifications.AddRange(notifiationDocs);
                }
            }
        }

        /// <summary>
        /// Mirrors GetContractsDocs for the notification route; a failed status throws.
        /// </summary>
        private async Task<List<NotificationDocs>> GetNotificationDocs(List<string> notificationRegNums)
        {
            using (var response =
                await _importersClient.PostAsync("api/notification223/GetNotifications223Docs",
                    notificationRegNums))
            {
                if (response.IsSuccessStatusCode)
                {
                    return response.GetContent<List<NotificationDocs>>();
                }
                throw response.CreateException();
            }
        }
    }
}
