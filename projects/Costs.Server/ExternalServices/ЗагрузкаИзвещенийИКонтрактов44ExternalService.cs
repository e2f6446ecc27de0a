/*
 * Fetches procurement data from the importers HTTP service at ImportersServiceUrl: ID lists for a
 * customer registration number over a date range, linked contract or notification numbers, and the
 * XML documents for pairs of notification and contract numbers. GetNotificationAndContractXmls
 * starts six fetch tasks at once. Each posts one list of numbers to its own endpoint, turns every
 * returned JSON string into an XML document and appends the results, under a lock, to one shared
 * list. Every request follows the same pattern: on a success status the content type is checked as
 * JSON and the body is read, otherwise the exception built from the response is thrown. Only the
 * notification fetch is tried a second time after a failure.
 */
using Costs.Eis.ContractsAndNotifications;
using Mirivex.Clr;
using SimpleDate = Costs.ClientApi.Interfaces.SimpleDate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using Costs.Domain;
using Costs.NetUtils;
using Newtonsoft.Json;
using ICostsServerOptions = Costs.Server.ICostsServerOptions;
using IHttpClientFactory = Costs.Server.Core.IHttpClientFactory;
using PurchaseXDoc = Costs.ClientApi.ServerInteraction.Services.PurchaseXDoc;
using PurchaseAndContract44IdsInfo = Costs.ClientApi.ServerInteraction.Services.PurchaseAndContract44IdsInfo;

namespace Costs.Server.ExternalServices {
	public class ЗагрузкаИзвещенийИКонтрактов44ExternalService : IЗагрузкаИзвещенийИКонтрактов44ExternalService
	{
		/// <summary>
		/// One client, created once with the importers base address, serves every request. All URLs
		/// below are relative to that address.
		/// </summary>
		private readonly HttpClient importersClient;
		private readonly ILog log;

		public ЗагрузкаИзвещенийИКонтрактов44ExternalService(ICostsServerOptions serverOptions, ILog log, IHttpClientFactory httpClientFactory) {
			this.importersClient = httpClientFactory.CreateHttpClient(serverOptions.ImportersServiceUrl);
			this.log = log;
		}

		/// <summary>
		/// Resolves once all six fetches finish. If any one fails, the whole call fails and returns
		/// no partial list.
		/// </summary>
		public async Task<IList<PurchaseXDoc>> GetNotificationAndContractXmls(IList<PurchaseAndContractRegnumPair> purchaseAndContract44Regnums) {
			List<PurchaseXDoc> contractXmls = new List<PurchaseXDoc>();
			// Both lists keep the input order and may hold duplicates. Every pair contributes its
			// pn to the notification requests and its cn to the contract requests. A null input
			// throws here, before any request is sent.
			List<string> notificationRegNums = purchaseAndContract44Regnums.Select(s => s.pn).ToList();
			List<string> contractRegNums = purchaseAndContract44Regnums.Select(s => s.cn).ToList();
			// Calling each Add method here starts its request right away, so all six run
			// concurrently. The order of the returned documents therefore depends on which
			// response arrives first, not on the order of this list.
			List<Task> tasks = new List<Task>() {
				AddNotificationDocs(contractXmls, notificationRegNums),
				AddNotificationDocumentsDocs(contractXmls, notificationRegNums),
				AddContractDocs(contractXmls, contractRegNums),
				AddContractCancelsDocs(contractXmls, contractRegNums),
				AddContractProceduresDocs(contractXmls, contractRegNums),
				AddContractProcedureCancelsDocs(contractXmls, contractRegNums),
			};
			// Task.WhenAll rethrows the first fault after every task has finished. The log line
			// records every input pair, so the failing batch can be found, and then the exception
			// is rethrown unchanged.
			try {
				await Task.WhenAll(tasks);
			} catch  {
				log.Error("GetNotificationAndContractXmls error {0}", string.Join(";", purchaseAndContract44Regnums.Select(x => x.ToString())));
				throw;
			}
			// The list was filled only by the six tasks. No task still writes to it once WhenAll
			// has completed.
			return contractXmls;
		}

		/// <summary>
		/// Synchronous wrapper that blocks on the async call. A failure surfaces wrapped in an
		/// AggregateException because of Task.Result. The three wrappers below behave the same way.
		/// </summary>
		public IList<PurchaseAndContract44IdsInfo> GetIDsByActivity(string regNumber, SimpleDate firstDate, SimpleDate lastDate)
		{
			// The SimpleDate values are passed on as their ToString text and inserted into the
			// query string as is.
			return this.GetIDsByActivity(regNumber, firstDate.ToString(), lastDate.ToString()).Result;
		}

		public IList<PurchaseAndContract44IdsInfo> GetIDsByNotificationPublishDate(string regNumber, SimpleDate firstDate, SimpleDate lastDate)
		{
			return this.GetIDsByNotificationPublishDate(regNumber, firstDate.ToString(), lastDate.ToString()).Result;
		}

		public IList<PurchaseAndContract44IdsInfo> GetIDsByContractSignDate(string regNumber, SimpleDate firstDate, SimpleDate lastDate)
		{
			return this.GetIDsByContractSignDate(regNumber, firstDate.ToString(), lastDate.ToString()).Result;
		}

		public IList<PurchaseAndContract44IdsInfo> GetIDsByExecutionDate(string regNumber, SimpleDate firstDate,
			SimpleDate lastDate)
		{
			return this.GetIDsByExecutionDate(regNumber, firstDate.ToString(), lastDate.ToString()).Result;
		}

		private async Task<IList<PurchaseAndContract44IdsInfo>> GetIDsByActivity(string customerRegNum, string fromDate, string toDate)
		{
			// The registration number and dates are concatenated straight into the query. For
			// example, regNumber "123", fromDate "A" and toDate "B" produce
			// api/misc/GetIDsByActivity?customerRegNum=123&fromDate=A&toDate=B.
			string url = $"api/misc/GetIDsByActivity?customerRegNum={customerRegNum}&fromDate={fromDate}&toDate={toDate}";
			// ResponseHeadersRead lets the status be checked before the body is read. The using
			// block disposes the response on both the return and the throw path.
			using (var response = await this.importersClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead))
			{
				if (response.IsSuccessStatusCode)
				{
					await response.CheckContentTypeIsJsonAsync();
					return (await response.GetContentAsync<IList<PurchaseAndContract44IdsInfo>>()).ToList();
				}
				throw response.CreateException();
			}
		}

		private async Task<IList<PurchaseAndContract44IdsInfo>> GetIDsByExecutionDate(string customerRegNum, string fromDate, string toDate)
		{
			string url = $"api/misc/GetIDsByExecutionDate?customerRegNum={customerRegNum}&fromDate={fromDate}&toDate={toDate}";
			using (var response = await this.importersClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead))
			{
				if (response.IsSuccessStatusCode)
				{
					await response.CheckContentTypeIsJsonAsync();
					return (await response.GetContentAsync<IList<PurchaseAndContract44IdsInfo>>()).ToList();
				}
				throw response.CreateException();
			}
		}

		private async Task<IList<PurchaseAndContract44IdsInfo>> GetIDsByContractSignDate(string customerRegNum, string fromDate, string toDate)
		{
			string url = $"api/misc/GetIDsByContractSignDate?customerRegNum={customerRegNum}&fromDate={fromDate}&toDate={toDate}";
			using (var response = await this.importersClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead))
			{
				if (response.IsSuccessStatusCode)
				{
					await response.CheckContentTypeIsJsonAsync();
					return response.GetContent<IList<PurchaseAndContract44IdsInfo>>().ToList();
				}
				throw response.CreateException();
			}
		}

		private async Task<IList<PurchaseAndContract44IdsInfo>> GetIDsByNotificationPublishDate(string customerRegNum,
			string fromDate, string toDate)
		{
			string url =
				$"api/misc/GetIDsByNotificationPublishDate?customerRegNum={customerRegNum}&fromDate={fromDate}&toDate={toDate}";
			using (var response = await this.importersClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead))
			{
				if (response.IsSuccessStatusCode)
				{
					await response.CheckContentTypeIsJsonAsync();
					return response.GetContent<IList<PurchaseAndContract44IdsInfo>>().ToList();
				}
				throw response.CreateException();
			}
		}

		/// <summary>
		/// Returns the contract numbers that the service links to a purchase number for one
		/// customer.
		/// </summary>
		public async Task<IList<string>> GetGontractIdsByPn(string purchaseNumber, string customerRegnum)
		{
			string url = "api/misc/GetGontractIdsByPn?purchaseNumber=" + purchaseNumber + "&customerRegNum=" + customerRegnum;
			using (var response = await this.importersClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead))
			{
				if (response.IsSuccessStatusCode)
				{
					await response.CheckContentTypeIsJsonAsync();
					// Null, empty and whitespace entries are dropped, then duplicates are removed
					// with ordinal string equality. For example, ["a", "", "a", " "] becomes
					// ["a"].
					return response.GetContent<IList<string>>().Where(x => !String.IsNullOrWhiteSpace(x)).Distinct().ToList();
				}
				throw response.CreateException();
			}
		}

		/// <summary>
		/// Mirror of GetGontractIdsByPn: returns the notification numbers linked to a contract
		/// number, with the same blank and duplicate filtering.
		/// </summary>
		public async Task<IList<string>> GetNotificationIdsByCn(string contractNumber, string customerRegnum)
		{
			string url = "api/Misc/GetNotificationIdsByCn?contractNumber=" + contractNumber + "&customerRegNum=" + customerRegnum;
			using (var response = await this.importersClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead))
			{
				if (response.IsSuccessStatusCode)
				{
					await response.CheckContentTypeIsJsonAsync();
					return response.GetContent<IList<string>>().Where(x => !String.IsNullOrWhiteSpace(x)).Distinct().ToList();
				}
				throw response.CreateException();
			}
		}

		/// <summary>
		/// Each NotificationDocs entry carries one registration number and any number of JSON
		/// strings. Each string becomes its own PurchaseXDoc.
		/// </summary>
		private async Task AddNotificationDocs(List<PurchaseXDoc> contractXmls, List<string> notificationRegNums)
		{
			foreach (var notification in await GetNotificationDocs(notificationRegNums))
			{
				// The cn field receives the notification's RegNum here, not a contract number. If
				// a string cannot be turned into XML, the exception ends this task and so fails
				// GetNotificationAndContractXmls.
				var xDocs = ( notification.Docs.Select(s => new PurchaseXDoc { xdoc = JsonConvert.DeserializeXNode(s), cn = notification.RegNum, docType = Costs.ClientApi.ServerInteraction.Services.EisIntegrationDocType.Notification })).ToList();
				// Six tasks append to the same List concurrently. The lock on the list itself
				// keeps their AddRange calls from overlapping.
				lock (contractXmls) {
					contractXmls.AddRange(xDocs);
				}
			}
		}

		/// <summary>
		/// Makes at most two attempts. The first failure is logged and the loop repeats. A second
		/// failure is logged twice and then rethrown.
		/// </summary>
		private async Task<List<NotificationDocs>> GetNotificationDocs(List<string> notificationRegNums) {
			bool secondTry = false;
			// The loop exits only through the return on success or the rethrow on the second
			// failure.
			while (true) {
				try {
					using (var response = await importersClient.PostAsync("api/notification/GetNotificationsDocs", notificationRegNums)) {
						if (response.IsSuccessStatusCode) {
							await response.CheckContentTypeIsJsonAsync();
							var notificationsDocs = response.GetContent<List<NotificationDocs>>();
							return notificationsDocs;
						}
						throw response.CreateException();
					}
				}
				catch (Exception e) {
					// The posted numbers are serialized only for the log, so the failing request
					// can be replayed from it.
					var json = JsonConvert.SerializeObject(notificationRegNums);
					log.Error("GetNotificationsDocs url:{0}{1} data: {2} ex: {3}", importersClient.BaseAddress, "api/notification/GetNotificationsDocs", json, e);
					if (secondTry) {
						log.Error("Повтор GetNotificationsDocs не помог. url:{0}{1} data: {2} ex: {3}", importersClient.BaseAddress, "api/notification/GetNotificationsDocs", json, e);
						throw;
					}

					// Set after the first failure, so the next catch takes the rethrow branch.
					secondTry = true;
				}
			}
		}

		/// <summary>
		/// Same as AddNotificationDocs, but for the second notification endpoint, and the documents
		/// are tagged NotificationDoc.
		/// </summary>
		private async Task AddNotificationDocumentsDocs(List<PurchaseXDoc> contractXmls, List<string> notificationRegNums)
		{
			foreach (var notification in await GetNotificationDocumentsDocs(notificationRegNums))
			{
				var xDocs = ( notification.Docs.Select(s => new PurchaseXDoc { xdoc = JsonConvert.DeserializeXNode(s), cn = notification.RegNum, docType = Costs.ClientApi.ServerInteraction.Services.EisIntegrationDocType.NotificationDoc })).ToList();
				lock (contractXmls) {
					contractXmls.AddRange(xDocs);
				}
			}
		}

		/// <summary>
		/// Single attempt. Any failure propagates straight to the calling Add method.
		/// </summary>
		private async Task<List<NotificationDocs>> GetNotificationDocumentsDocs(List<string> notificationRegNums)
		{
			using (var response = await importersClient.PostAsync("api/notification/GetNotificationDocumentsDocs", notificationRegNums))
			{
				if (response.IsSuccessStatusCode)
				{
					await response.CheckContentTypeIsJsonAsync();
					var notificationsDocs = response.GetContent<List<NotificationDocs>>();
					return notificationsDocs;
				}
				throw response.CreateException();
			}
		}

		/// <summary>
		/// Contract documents are tagged with the contract's RegNum and the Contract type. The lock
		/// rule is the same as for notifications.
		/// </summary>
		private async Task AddContractDocs(List<PurchaseXDoc> contractXmls, List<string> contractRegNums)
		{
			foreach (var contract in await GetContractsDocs(contractRegNums))
			{
				var xDocs = contract.Docs.Select(s => new PurchaseXDoc
					{ xdoc = JsonConvert.DeserializeXNode(s), cn = contract.RegNum, docType = Costs.ClientApi.ServerInteraction.Services.EisIntegrationDocType.Contract })
				.ToList();
				lock (contractXmls) {
					contractXmls.AddRange(xDocs);
				}
			}
		}

		/// <summary>
		/// Posts the contract numbers and reads a list of ContractDocs. It makes one attempt, with
		/// no retry.
		/// </summary>
		private async Task<List<ContractDocs>> GetContractsDocs(List<string> contractRegNums)
		{
			using (var response = await importersClient.PostAsync("api/contract/GetContractsDocs", contractRegNums))
			{
				if (response.IsSuccessStatusCode)
				{
					await response.CheckContentTypeIsJsonAsync();
					var contractsDocs = response.GetContent<List<ContractDocs>>();
					return contractsDocs;
				}
				throw response.CreateException();
			}
		}

		/// <summary>
		/// Cancellation documents share the ContractDocs shape and are tagged ContractCancel.
		/// </summary>
		private async Task AddContractCancelsDocs(List<PurchaseXDoc> contractXmls, List<string> contractRegNums)
		{
			foreach (var contractCancel in await GetContractCancelsDocs(contractRegNums))
			{
				var xDocs = ( contractCancel.Docs.Select(s => new PurchaseXDoc { xdoc = JsonConvert.DeserializeXNode(s), cn = contractCancel.RegNum, docType = Costs.ClientApi.ServerInteraction.Services.EisIntegrationDocType.ContractCancel })).ToList();
				lock (contractXmls) {
					contractXmls.AddRange(xDocs);
				}
			}
		}

		private async Task<List<ContractDocs>> GetContractCancelsDocs(List<string> contractRegNums)
		{
			using (var response = await importersClient.PostAsync("api/contract/GetContractCancelsDocs", contractRegNums))
			{
				if (response.IsSuccessStatusCode)
				{
					await response.CheckContentTypeIsJsonAsync();
					var contractCancelsDocs = response.GetContent<List<ContractDocs>>();
					return contractCancelsDocs;
				}
				throw response.CreateException();
			}
		}

		/// <summary>
		/// Procedure documents are read from their own endpoint and tagged ContractProcedure.
		/// </summary>
		private async Task AddContractProceduresDocs(List<PurchaseXDoc> contractXmls, List<string> contractRegNums)
		{
			foreach (var contractProcedure in await GetContractProceduresDocs(contractRegNums))
			{
				var xDocs = ( contractProcedure.Docs.Select(s => new PurchaseXDoc { xdoc = JsonConvert.DeserializeXNode(s), cn = contractProcedure.RegNum, docType = Costs.ClientApi.ServerInteraction.Services.EisIntegrationDocType.ContractProcedure })).ToList();
				lock (contractXmls) {
					contractXmls.AddRange(xDocs);
				}
			}
		}

		private async Task<List<ContractDocs>> GetContractProceduresDocs(List<string> contractRegNums)
		{
			using (var response = await importersClient.PostAsync("api/contract/GetContractProceduresDocs", contractRegNums))
			{
				if (response.IsSuccessStatusCode)
				{
					await response.CheckContentTypeIsJsonAsync();
					var contractCancelsDocs = response.GetContent<List<ContractDocs>>();
					return contractCancelsDocs;
				}
				throw response.CreateException();
			}
		}

		/// <summary>
		/// Procedure cancellation documents are tagged ContractProcedureCancel. This is the last of
		/// the six concurrent fetches.
		/// </summary>
		private async Task AddContractProcedureCancelsDocs(List<PurchaseXDoc> contractXmls, List<string> contractRegNums)
		{
			foreach (var contractProcedureCancel in await GetContractProcedureCancelsDocs(contractRegNums))
			{
				var xDocs = ( contractProcedureCancel.Docs.Select(s => new PurchaseXDoc { xdoc = JsonConvert.DeserializeXNode(s), cn = contractProcedureCancel.RegNum, docType = Costs.ClientApi.ServerInteraction.Services.EisIntegrationDocType.ContractProcedureCancel })).ToList();
				lock (contractXmls) {
					contractXmls.AddRange(xDocs);
				}
			}
		}

		/// <summary>
		/// Same request pattern as GetContractsDocs, against the procedure-cancels endpoint.
		/// </summary>
		private async Task<List<ContractDocs>> GetContractProcedureCancelsDocs(List<string> contractRegNums)
		{
			using (var response = await importersClient.PostAsync("api/contract/GetContractProcedureCancelsDocs", contractRegNums))
			{
				if (response.IsSuccessStatusCode)
				{
					await response.CheckContentTypeIsJsonAsync();
					var contractCancelsDocs = response.GetContent<List<ContractDocs>>();
					return contractCancelsDocs;
				}
				throw response.CreateException();
			}
		}
	}

	/// <summary>
	/// Response item for the four contract endpoints: one registration number and the JSON strings
	/// of its documents. The parameterless constructor and settable properties let the body reader
	/// fill it.
	/// </summary>
	public class ContractDocs
	{
		public ContractDocs() {}
		public string RegNum { get; set; }
		public List<string> Docs { get; set; }
	}

	/// <summary>
	/// Same shape as ContractDocs, used for the two notification endpoints.
	/// </summary>
	public class NotificationDocs
	{
		public NotificationDocs() {	}
		public string RegNum { get; set; }
		public List<string> Docs { get; set; }
	}

}
