/*
 * Keeps import jobs per client session and routes each client call to the right job; each job
 * searches the procurement registry for purchases, loads the chosen ones and saves them. The
 * shared services are built once in the constructor and handed to every job that
 * StartЗакупкаSearch creates. Later calls find that job in the pool by job id and client session
 * id. Search and load each run as a start call followed by polling for the result, and merge and
 * error calls go to the same job in between. HasActiveJobs removes stale jobs before it reports.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;
using Costs.Server.Controllers.Adapters;
using Mirivex.Clr;
using System;

using Costs.Domain;
using Costs.Domain.Security;
using Costs.ServerData;
using Mirivex.Domain;
using Costs.Server.ExternalServices;

namespace Costs.Server.ЗагрузкаЗакупокИзЕис
{

	public class ЗагрузкаЗакупокИзЕисJobPool
	{
		/// <summary>
		/// Jobs are inserted under a client session id and discarded per session, while retrieval
		/// needs both the job id and the session id.
		/// </summary>
		private SessionJobPool<ЗагрузкаЗакупокИзЕисJob> jobPool;
		private ILog logger;

		public ЗагрузкаЗакупокИзЕисJobPool(ILog logger, ЗакупкаEisSearchService закупкаEisSearchService, IUnitOfWorkFactory uowFactory,
			IЗаказчикRepository заказчикRepository, IЗакупкаRepository закупкаRepository, IСпособЗакупкиService способЗакупкиService, 
			IЗагрузкаИзвещенийИКонтрактов44ExternalService загрузкаИзвещенийИКонтрактов44ExternalService, IЗагрузкаДокументов223ExternalService загрузкаДокументов223ExternalService,
			ИзвещенияИКонтрактыImportRepositoryAdapter извещенияИКонтрактыImportRepositoryAdapter, Costs.KeyValueLib.IKeyValueStorage keyValueStorage, IИсполнения223Merger исполнения223Merger,
			IПоставщик223Merger поставщик223Merger, Costs.Domain.ReadonlyСправочники.OkeiService okeiService, Costs.Domain.ReadonlyСправочники.ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService,
			Costs.Domain.ReadonlyСправочники.СтраныService страныService, Costs.Infrastructure.Настройки.IModuleSettings moduleSettings)
		{
			this.logger = logger;
			this.закупкаEisSearchService = закупкаEisSearchService;
			this.uowFactory = uowFactory;
			this.заказчикRepository = заказчикRepository;
			this.исполнения223Merger = исполнения223Merger;
			this.поставщик223Merger = поставщик223Merger;
			// The load, DB search and save services are created once here, so every job from this
			// pool shares the same instances.
			закупкаEisLoadService = new ЗакупкаEisLoadService(uowFactory, заказчикRepository, загрузкаИзвещенийИКонтрактов44ExternalService, загрузкаДокументов223ExternalService, new Costs.Infrastructure.Настройки.ModuleSettings(keyValueStorage), способЗакупкиService, logger, okeiService, оргПравоваяФормаService, страныService);
			закупкаБдSearchService = new ЗакупкаБдSearchService(закупкаRepository, uowFactory);
			закупкаSaveService = new ЗакупкаSaveService(закупкаRepository, uowFactory, извещенияИКонтрактыImportRepositoryAdapter, logger);

			jobPool = new SessionJobPool<ЗагрузкаЗакупокИзЕисJob>(logger);

			_moduleSettings = moduleSettings;
		}

		/// <summary>
		/// Raised at the start of each StartJob, before the job is built, with a null sender and
		/// null event args.
		/// </summary>
		public event EventHandler OnCreateJob;


		private ЗакупкаEisSearchService закупкаEisSearchService;
		private IUnitOfWorkFactory uowFactory;

		private IЗаказчикRepository заказчикRepository;

		private ЗакупкаEisLoadService закупкаEisLoadService;

		private ЗакупкаБдSearchService закупкаБдSearchService;

		private ЗакупкаSaveService закупкаSaveService;

		private IИсполнения223Merger исполнения223Merger;

		private IПоставщик223Merger поставщик223Merger;

		private Costs.Infrastructure.Настройки.IModuleSettings _moduleSettings;

		private Dictionary<string, List<ЗагрузкаЗакупокИзЕисJob>> clientJobIds = new Dictionary<string, List<ЗагрузкаЗакупокИзЕисJob>>();

		public void Warmup()
		{
			// Calls a static warm-up on the job type and touches no pool state, so it can run
			// before any job is started.
			ЗагрузкаЗакупокИзЕисJob.Warmup();
		}

		public ПоискЗакупокResult StartЗакупкаSearch(ЗакупкаSearchParams pars, string clientSessionId)
		{
			logger.Debug("StartЗакупкаSearch clientSession={0}", clientSessionId);

			// Every search creates a new job, so a session that searches twice gets two jobs in
			// the pool.
			return StartJob(clientSessionId).StartЗакупкаSearch(pars);
		}

		public ПоискЗакупокResult GetSearchResult(string jobId, string clientSessionId)
		{
			// Only reads the job's current result, and logging is the only side effect; a result
			// that is neither completed nor faulted is returned unchanged.
			var job = RetrieveJob(jobId, clientSessionId);
			var res = job.GetSearchResult();

			if (res.Completed) {
				logger.Debug("GetSearchResult completed clientSession={0} job={1}", clientSessionId, job);
			}

			if (res.Faulted) {
				logger.Debug("GetSearchResult faulted clientSession={0} job={1}", clientSessionId, job);
			}

			return res;
		}

		public ЗагрузкаЗакупокJobReport StartЗакупкаLoad(string jobId, string clientSessionId, IList<string> importGuids, PurchasePart partsToImport, string gridFilter, ISecurityUser user, bool withLkInfo)
		{
			logger.Debug("StartЗакупкаLoad clientSession={0} job={1}", clientSessionId, jobId);

			// The load runs on the job that the search created under this same session, so
			// StartЗакупкаSearch must have been called first.
			var job = RetrieveJob(jobId, clientSessionId);

			return job.StartЗакупкаLoad(importGuids, partsToImport, gridFilter, user, withLkInfo);
		}

		public ЗагрузкаЗакупокJobReport GetLoadResult(string jobId, string clientSessionId)
		{
			var job = RetrieveJob(jobId, clientSessionId);
			var res = job.GetLoadResult();

			if (res.Completed) {
				// CompletedResult is read only once Completed is true, and a failed load is logged
				// as faulted but still returned to the caller.
				if (res.CompletedResult.Failed) {
					logger.Debug("GetLoadResult faulted clientSession={0} job={1}", clientSessionId, job);
				} else {
					logger.Debug("GetLoadResult completed clientSession={0} job={1}", clientSessionId, job);
				}
			}

			return res;
		}

		public void MergeContractPerformance(string jobId, string sessionId, string regNum, List<XDocument> исполнения)
		{
			// This call and the two below forward their data to the job found by jobId and
			// sessionId, and they leave the pool itself unchanged.
			var job = RetrieveJob(jobId, sessionId);
			job.MergeContractPerformance(regNum, исполнения);
		}

		public void AddImportErrors(string jobId, string sessionId, List<ImportКонтракта223ErrorInfo> errorInfos)
		{
			var job = RetrieveJob(jobId, sessionId);
			job.AddImportErrors(errorInfos);
		}

		public void MergeContractSupplier(string jobId, string sessionId, string regNum, XDocument контракт)
		{
			var job = RetrieveJob(jobId, sessionId);
			job.MergeContractSupplier(regNum, контракт);
		}

		public void Discard(string jobId, string clientSessionId)
		{
			logger.Debug("Discard clientSession={0}", clientSessionId);

			// jobId is not passed on, so every job of the session is discarded, including jobs
			// from earlier searches.
			DiscardJobs(clientSessionId);
		}

		public bool HasActiveJobs()
		{
			// Pruning runs before the check: a job older than 2 hours is dropped if it is
			// ReadyToSave, SavingCompleted or Failed, and any job older than 24 hours is dropped
			// whatever its stage. For example, a ReadyToSave job created 3 hours ago is dropped,
			// while a LoadingAndSaving job of the same age stays.
			var discardableIdleJobs = jobPool.Where(x => (x.JobCreationTimestamp < DateTime.UtcNow.AddHours(-2) && (x.Stage == JobStages.ReadyToSave || x.Stage == JobStages.SavingCompleted || x.Stage == JobStages.Failed)) || x.JobCreationTimestamp < DateTime.UtcNow.AddHours(-24)).ToArray();
			jobPool.DiscardJobs(discardableIdleJobs);
			// Only stages with work in progress count as active, so ReadyToSave, SavingCompleted
			// and Failed jobs that survived pruning do not.
			return jobPool.Where(x => x.Stage == JobStages.ReceivingIds || x.Stage == JobStages.ReceivingЗакупки || x.Stage == JobStages.Association || x.Stage == JobStages.LoadingAndSaving || x.Stage == JobStages.LoadingAndSaving).Any();
		}

		private ЗагрузкаЗакупокИзЕисJob StartJob(string clientSessionId)
		{
			// Subscribers run synchronously before the job is constructed and inserted.
			OnCreateJob?.Invoke(null, null);

			// The creation timestamp is in UTC to match the DateTime.UtcNow comparisons in
			// HasActiveJobs.
			var job = new ЗагрузкаЗакупокИзЕисJob(logger,
				закупкаEisSearchService, uowFactory, заказчикRepository, закупкаEisLoadService, закупкаБдSearchService, закупкаSaveService, исполнения223Merger, поставщик223Merger, _moduleSettings, DateTime.UtcNow);

			jobPool.InsertJob(clientSessionId, job);

			return job;
		}


		private ЗагрузкаЗакупокИзЕисJob RetrieveJob(string jobId, string clientSessionId)
		{
			return jobPool.RetrieveJob(jobId, clientSessionId);
		}

		private void DiscardJobs(string clientSessionId)
		{
			jobPool.DiscardJobs(clientSessionId);
		}
	}
}
