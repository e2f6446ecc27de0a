/*
 * Runs the start-up and shutdown of the Costs server process. The constructor records process,
 * install and session details in a ServerStateInfo and fills the shared DI container with every
 * service the server uses. A subclass then calls FinalInitialization. That call blocks until the
 * database reports a correct version, then applies proxy settings, starts statistics and the
 * background task scheduler, and launches the КТРУ cache persister. The shared
 * ServerStateInfo.ServiceState moves through WaitingForDbReady, NeedUpgradeDB, Starting and
 * finally Working or Error, depending on where start-up has reached. Dispose ends the lifecycle
 * and runs only once.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading;
using ApplicationsConstants;
using Costs.ClientApi.Core;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.ExternalServices.Services;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ;
using Costs.ClientApi.Interfaces.ЗакупкаDtoSearch;
using Costs.ClientApi.Interfaces.РасчетНмцкЛп;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.DbConnectivity;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Security;
using Costs.Domain.Services.Interfaces.ИнтеграцияСЕис;
using Costs.Domain.Validators;
using Costs.Domain.Аналитики.ПоПоставкамИОплатам;
using Costs.Domain.Аналитики.Поставки;
using Costs.Domain.Закупки;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Costs.Domain.РасчетНМЦК.ПВХ;
using Costs.Domain.Справочники;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Notice;
using Costs.Infrastructure.Repositories;
using Costs.Infrastructure.Repositories.Security;
using Costs.Infrastructure.Настройки;
using Costs.KeyValueLib;
using Costs.NH;
using Costs.NH.Models.НмцкЛп;
using Costs.Server.BackendServices;
using Costs.Server.BackendServices.ЕжемесячныйОтчетПо223ФЗ;
using Costs.Server.BackendServices.Аналитики.Поставки;
using Costs.Server.Controllers.Adapters;
using Costs.Server.Core.BackendServices;
using Costs.Server.Core.BackendServices.FileStore;
using Costs.Server.Core.BackendServices.Statistics;
using Costs.Server.Core.BackendServices.WebFrames;
using Costs.Server.Core.BackendServices.Ктруs;
using Costs.Server.Core.BackendServices.ДоляРосТоваров.Db;
using Costs.Server.Core.ExternalServices;
using Costs.Server.Core.ExternalServices.Ктруs;
using Costs.Server.ExternalConfigs;
using Costs.Server.ExternalServices;
using Costs.Server.Licensing;
using Costs.Server.Repositories;
using Costs.Server.Repositories.EisUploads;
using Costs.Server.Repositories.ЕжемесячныйОтчет223ФЗ;
using Costs.Server.Security;
using Costs.Server.Services;
using Costs.Server.Services.Imports;
using Costs.Server.SidFix;
using Costs.Server.SpecificationChecker;
using Costs.Server.Tasks;
using Costs.Server.ЗагрузкаЗакупокИзЕис;
using Costs.Server.Уведомления;
using Costs.Statistic;
using Costs.Statistic.Статистика;
using Costs.Tools.Core;
using Costs.UpdateUtilititiesLib;
using Updates;
using Costs.ПостановленияValidators.Standard;
using Costs.Настройки;
using Microsoft.Extensions.Configuration;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Excel;
using Mirivex.Excel.Domain.SimpleGenerator;
using Mirivex.Excel.NPOI.SimpleReportNpoi;

namespace Costs.Server.Core
{
	/// <summary>
	/// Abstract base for a concrete server host. A subclass must supply CreateTaskSchedulerSettings
	/// and may override DoDispose. AdditionalConfigureOptions and FinalInitialization run only when
	/// the subclass calls them, after this constructor has already built the container.
	/// </summary>
	public abstract class CostsServiceBase : IDisposable
	{
		/// <summary>
		/// Guard flag that makes Dispose idempotent. It is set before any cleanup runs, so a second
		/// call returns at once even if the first call threw part way through.
		/// </summary>
		private bool _disposed = false;

		/// <summary>
		/// Built only by StartTaskScheduler. It stays null when dontRunBackgroundTasks is true or
		/// when FinalInitialization has not run yet.
		/// </summary>
		private TaskSheduler _taskSheduler = null;
		protected ILog log;
		protected readonly IUnitOfWorkFactory uowFactory;
		protected readonly ServerStateInfo serverStateInfo;

		/// <summary>
		/// Holds either the resolver passed to the constructor or one created over
		/// costsDiContainer. BuildDiContainer uses it for the registrations it makes through the
		/// resolver rather than directly on the container.
		/// </summary>
		private CostsServiceResolver costsServiceResolver;
		private ICostsDiContainer costsDiContainer;

		/// <summary>
		/// When true, FinalInitialization builds no scheduler and marks the server Working itself,
		/// instead of waiting for the cache-update task to do it.
		/// </summary>
		protected readonly bool dontRunBackgroundTasks;

		/// <summary>
		/// Public and defaulted to a dummy instance, so it is never null unless a caller assigns
		/// null. This field is separate from the ICostsServiceStopper registration in the
		/// container.
		/// </summary>
		public ICostsServiceStopper CostsServiceStopper = new DummyCostsServiceStopper();

		/// <summary>
		/// All parameters except the two optional ones are stored or used at once. Order matters
		/// here: the resolver must exist before BuildDiContainer calls RegisterSingleton on it.
		/// ServerStateInfo and the unit-of-work factory are registered before the other services,
		/// so those services can depend on them.
		/// </summary>
		public CostsServiceBase(int port, ILog log, IUnitOfWorkFactory uowFactory, ICostsDiContainer costsDiContainer, bool linuxServer, CostsServiceResolver costsServiceResolver = null, bool dontRunBackgroundTasks = false)
		{
			this.log = log;
			this.costsDiContainer = costsDiContainer;
			this.uowFactory = uowFactory;
			this.dontRunBackgroundTasks = dontRunBackgroundTasks;

			var envStamp = new EnvironmentStamp();
			log.Info("Env: {0}", envStamp.AsJson());
			// The port is logged together with the same version and build literals that are passed
			// to ServerStateInfo a few lines below.
			log.Info($"CostsService on port {port} {"26.9.2"}+{"9420f1"}");

			// CreateCostsResolver reads the field, which is still null at this point in the
			// constructor, so a fresh CostsServiceResolver over costsDiContainer is created.
			if (costsServiceResolver == null)
			{
				costsServiceResolver = CreateCostsResolver();
			}
			this.costsServiceResolver = costsServiceResolver;

			// Release key comes from EnvironmentStamp.Get45PlusReleaseKeyFromRegistry. The
			// linuxServer flag is kept in the state object for consumers of ServerStateInfo.
			serverStateInfo = new ServerStateInfo("26.9.2", EnvironmentStamp.Get45PlusReleaseKeyFromRegistry(), "9420f1", linuxServer);
			var process = Process.GetCurrentProcess();
			serverStateInfo.StartTime = process.StartTime;
			// A "N"-formatted Guid is 32 hex digits with no dashes, so the session id is its first
			// 16 hex characters. It changes on every process start.
			serverStateInfo.SessionId = Guid.NewGuid().ToString("N").Substring(0, 16);
			// При установке (или обновлении) в каталоге установки создается файл, в котором хранится время установки
			var installFile = new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "install_time.txt"));
			// If the file is absent, ServerCompletedInstallationTime keeps its default value.
			if (installFile.Exists)
			{
				serverStateInfo.ServerCompletedInstallationTime = installFile.LastWriteTime;
			}

			// The same ServerStateInfo instance is later resolved and mutated by
			// WaitForDatabaseReady and by the scheduled tasks. That is how start-up progress is
			// shared.
			costsDiContainer.RegisterInstance(serverStateInfo);
			costsDiContainer.RegisterInstance(uowFactory);

			// BuildDiContainer only registers services. Nothing is resolved or started here; that
			// happens in FinalInitialization.
			BuildDiContainer();
		}

		/// <summary>
		/// Lazily creates the resolver once and caches it in the field. Later calls return the same
		/// instance.
		/// </summary>
		protected CostsServiceResolver CreateCostsResolver()
		{
			return costsServiceResolver != null
				? costsServiceResolver
				: costsServiceResolver = new CostsServiceResolver(costsDiContainer);
		}

		/// <summary>
		/// Hook for subclass cleanup. It runs inside Dispose before the scheduler is disposed, and
		/// only on the first Dispose call.
		/// </summary>
		protected virtual void DoDispose()
		{
		}

		/// <summary>
		/// The log line and DoDispose run before the scheduler is released. _taskSheduler is null
		/// when no scheduler was ever started, and it is passed to WithDo as it stands.
		/// </summary>
		public void Dispose()
		{
			if (_disposed)
			{
				return;
			}
			_disposed = true;

			log.Info("Service dispose");
			DoDispose();

			_taskSheduler.WithDo(x => x.Dispose());
		}

		/// <summary>
		/// Called from FinalInitialization only when background tasks are enabled. The returned
		/// settings supply all configurable delays, intervals and times used in BuildTaskSheduler.
		/// </summary>
		protected abstract CostsTaskSchedulerSettings CreateTaskSchedulerSettings();

		/// <summary>
		/// Replaces the scheduler reference with a newly built and already started scheduler.
		/// </summary>
		protected void StartTaskScheduler(CostsTaskSchedulerSettings costsTaskSchedulerSettings)
		{
			_taskSheduler = BuildTaskSheduler(costsDiContainer, costsTaskSchedulerSettings);
		}

		/// <summary>
		/// appsettings.json is bound first and updatetest.json second. Keys present in both
		/// therefore end with the value from updatetest.json, and keys found in only one file keep
		/// that file's value.
		/// </summary>
		protected void AdditionalConfigureOptions(CostsServerOptions options)
		{
			AdditionalConfigureOptions(options, "appsettings.json");
			AdditionalConfigureOptions(options, "updatetest.json");
		}

		private void AdditionalConfigureOptions(CostsServerOptions options, string name)
		{
			// The file is added as optional with reload-on-change off. A missing file binds
			// nothing and throws no error, and edits made after start-up are not picked up.
			new ConfigurationBuilder()
				.SetBasePath(CostsPaths.ServerConfigsPath)
				.AddJsonFile(name, true, false)
				.Build()
				.GetSection("CostsServerSettings")
				.Bind(options);
		}

		/// <summary>
		/// Order is required. The database must be at a correct version before anything that uses
		/// sessions. The NH factory cast assumes the registered IUnitOfWorkFactory is an
		/// NHUnitOfWorkFactory, and an InvalidCastException is thrown otherwise.
		/// </summary>
		protected void FinalInitialization()
		{
			WaitForDatabaseReady();
			var nhUowFactory = (NHUnitOfWorkFactory)costsDiContainer.Resolve<IUnitOfWorkFactory>();
			InitProxy(nhUowFactory);

			// Statistics are initialised before the scheduler starts, so the statistics collector
			// is in place before any background task runs.
			CostsStatisticsInitializer.Init(new ServerStatisticCollector(costsDiContainer.Resolve<IServerStatisticsService>()));

			// With background tasks enabled, the server reaches Working only later, when the
			// ЗакупкаCacheUpdateService task finishes. Until then the state stays Starting.
			if (!dontRunBackgroundTasks)
			{
				StartTaskScheduler(CreateTaskSchedulerSettings());
			}
			else
			{
				serverStateInfo.ServiceState = ServiceState.Working;
			}

			((КтруCache)costsDiContainer.Resolve<IКтруCache>()).StartPersisterTask();

			// A settings report is sent as a statistics event on every start-up, after the
			// scheduler has been launched.
			var moduleSettings = costsDiContainer.Resolve<IModuleSettings>();
			Statistics.Event("SettingsReport", "Server", new ModuleSettingsStatReport(moduleSettings));
		}

		/// <summary>
		/// Proxy problems must not stop start-up. Any exception is logged and swallowed, and the
		/// server continues without whatever proxy state was reached.
		/// </summary>
		private void InitProxy(IUnitOfWorkFactory uowFactory)
		{
			try
			{
				var proxy = costsDiContainer.Resolve<ProxySettingsService>().GetProxy();
				if (proxy.IsEmpty())
				{
					log.Info("No Proxy settings");
				}
				else
				{
					log.Info("Proxy settings (password hidden): {0}", proxy);
				}
				// SetAsDefault is called even when the settings are empty, so an empty proxy is
				// also applied as the default.
				proxy.SetAsDefault();
			}
			catch (Exception e)
			{
				log.Error("Failed to assign proxy settings: {0}", e);
			}
		}

		/// <summary>
		/// Wraps the wait in state changes that can be observed: WaitingForDbReady while the wait
		/// runs, then Starting once a correct database version is found. If the wait times out, the
		/// exception propagates and Starting is never set.
		/// </summary>
		private void WaitForDatabaseReady()
		{
			log.Debug("Start waiting for DB");
			var stateInfo = costsDiContainer.Resolve<ServerStateInfo>();

			// Первоначальная инициализация базы - необходимо для всех дальнейших шагов
			{
				stateInfo.ServiceState = ServiceState.WaitingForDbReady;
				// Blocks the calling thread for up to 60 minutes.
				WaitForDatabaseReady_(TimeSpan.FromMinutes(60));

				stateInfo.ServiceState = ServiceState.Starting;
			}
		}

		/// <summary>
		/// Ожидание готовности базы данных
		/// Если БД находится в несоответсующем состоянии - делается попытка обновить БД
		/// </summary>
		private void WaitForDatabaseReady_(TimeSpan timeout)
		{
			// Uses the same NH factory that FinalInitialization later casts, and needs its native
			// session factory for the version check.
			var factory = (NHUnitOfWorkFactory)costsDiContainer.Resolve<IUnitOfWorkFactory>();

			// При запуске после "чистой" инициализации необходимо создать соединение - иначе проверка версии БД возвращает ошибочное значение
			var _ = new KeyValueDbStorage(factory);

			// The resolved instance is discarded; this resolve only instantiates the license guard
			// singleton before the database loop starts.
			costsDiContainer.Resolve<ILicenseGuardService>();

			var stateInfo = costsDiContainer.Resolve<ServerStateInfo>();
			var log = costsDiContainer.Resolve<ILog>();
			var timeSource = costsDiContainer.Resolve<IDateTimeSource>();
			// The deadline comes from the injected time source, not from DateTime directly, so
			// tests can control how long the loop lasts.
			var waitUntil = timeSource.GetDateTime() + timeout;
			int retVal;
			string errMsg;
			// The loop always makes at least one attempt, because the deadline is checked only at
			// the bottom. A sleep can carry the last attempt past the deadline, by up to 60
			// seconds after a failed upgrade or 30 seconds after a connection failure.
			do
			{
				try
				{
					// When the version check succeeds, the version it reports is stored and the
					// method returns. No ServiceState is set here; the caller sets Starting.
					if (DBVersion.IsDBVersionCorrect(out errMsg, 779, factory.GetNativeSessionFactory(), log, out retVal))
					{
						stateInfo.DBVersion = retVal;
						return;
					}
					else
					{
						try
						{
							// If the upgrade returns without throwing, the loop goes straight back
							// to the version check with no sleep.
							UpdateTools.UpdateDatabase(log);
						}
						catch (Exception e)
						{
							log.Error("Ошибка обновления базы данных {0}", e);
							// After a failed upgrade the version is checked once more, because the
							// database may already be usable; for example, another process may
							// have completed the upgrade.
							if (DBVersion.IsDBVersionCorrect(out errMsg, 779, factory.GetNativeSessionFactory(), log, out retVal))
							{
								stateInfo.DBVersion = retVal;
								return;
							}
							else
							{
								// The state shows that an upgrade is required, and the last
								// reported version is recorded even though it is not correct. Each
								// failed upgrade costs a 60-second pause, so the 60-minute window
								// allows roughly 60 such attempts.
								stateInfo.ServiceState = ServiceState.NeedUpgradeDB;
								stateInfo.DBVersion = retVal;
								System.Threading.Thread.Sleep(TimeSpan.FromSeconds(60));
							}
						}
					}
				}
				catch (DBConnectionFailureException e)
				{
					// Only DBConnectionFailureException is caught at this level. Any other
					// exception from the version check propagates out of FinalInitialization at
					// once.
					stateInfo.ServiceState = ServiceState.WaitingForDbReady;
					log.Error("Не удалось подключиться к базе данных. {0}", e.Message);
					System.Threading.Thread.Sleep(TimeSpan.FromSeconds(30));
				}
			} while (waitUntil >= timeSource.GetDateTime());

			// Reached only after the deadline has passed without a correct version. The caller
			// then does not set Starting.
			throw new Exception("Не удалось запустить сервер");
		}

		/// <summary>
		/// Registers every background job on a new TaskSheduler bound to the container and starts
		/// them. Tasks are referred to by type argument, so each task type must be registered in
		/// BuildDiContainer.
		/// </summary>
		private TaskSheduler BuildTaskSheduler(ICostsDiContainer container, CostsTaskSchedulerSettings schedulerSettings)
		{
			// A local flag, always false as written. While it is false, the 5-second run-once
			// delay, the DbCheck call and the full schedule below are used.
			bool debug = false;

			log.Debug("Setting up background tasks");
			Random rnd = new Random();

			// Spreads backup start times by adding a random whole number of minutes from 0 up to
			// the range minus one. For example, a 10-minute base delay with a 30-minute range
			// gives a start delay between 10 and 39 minutes. A range under one minute adds
			// nothing, because Next(0, 0) returns 0.
			var bacupStorageServiceTaskStartDelay = schedulerSettings.BackupStorageService_CreateBackupAndSendToCloud_TaskStartDelay + TimeSpan.FromMinutes(rnd.Next(0, (int)schedulerSettings.BackupStorageService_CreateBackupAndSendToCloud_TaskStartDelayRndRange.TotalMinutes));
			// Randomises the daily plan-update time the same way. Only Hours and Minutes are used
			// later, so a sum past midnight wraps: 23:50 plus 20 minutes gives 1.00:10, which
			// schedules at 00:10.
			var tender20TaskTime = schedulerSettings.TenderPlan20EISUpdater_TaskAtTime + TimeSpan.FromMinutes(rnd.Next(0, (int)schedulerSettings.TenderPlan20EISUpdater_TaskAtTimeRndRange.TotalMinutes));
			var runOnceTimeDeltaInSeconds = 5.0;
			if (debug)
			{
				runOnceTimeDeltaInSeconds = 0.5;
			}

			// These two events chain the three start-up jobs: DbCheckTask, then the
			// ЗакупкаCacheUpdateService update, then DbUpgradeTask. Each event has exactly one
			// waiter and is set exactly once, in a finally block, so a failure in an earlier job
			// still releases the next one.
			var dbcheckDone = new AutoResetEvent(false);
			var закупкаCacheUpdateDone = new AutoResetEvent(false);

			TaskSheduler scheduler = new TaskSheduler(container, log);
			// This job is registered first, but it blocks until the database check signals
			// dbcheckDone. It is also the place where the server normally becomes Working.
			scheduler.RunOnce<ЗакупкаCacheUpdateService>(x =>
			{
				log.Debug("Ждем завершения проверки базы...");
				dbcheckDone.WaitOne();
				log.Debug("Дождались завершения проверки базы. Продолжаем обновление кэша");
				try
				{
					x.DoWork();
					// Working is set only after the cache update finishes without an exception.
					serverStateInfo.ServiceState = ServiceState.Working;
					log.Info("Сервер в режиме готовности");
				}
				catch (Exception ex)
				{
					// On failure the server stays up, with ServiceState Error and the exception
					// stored for anyone reading ServerStateInfo. The exception is not rethrown.
					serverStateInfo.ServiceState = ServiceState.Error;
					serverStateInfo.Exception = ex;
				}
				finally
				{
					закупкаCacheUpdateDone.Set();
				}
			}, TimeSpan.FromSeconds(runOnceTimeDeltaInSeconds));
			// DbCheckTask runs after the same 5-second delay as the cache job, and its finally
			// block always signals dbcheckDone.
			scheduler
				.RunOnce<DbCheckTask>(t =>
				{
					try
					{
						if (!debug)
						{
							t.CheckWithLock();
						}
					}
					finally
					{
						dbcheckDone.Set();
					}
				}, TimeSpan.FromSeconds(runOnceTimeDeltaInSeconds))
				.RunOnce<DbUpgradeTask>(x =>
				{
					// DbUpgradeTask waits for the cache update to finish, successfully or not, so
					// it never runs concurrently with that update.
					закупкаCacheUpdateDone.WaitOne();
					x.DoWork();
				}, TimeSpan.FromSeconds(10));

			if (debug)
			{
				log.Error("РЕЖИМ ОТЛАДКИ!!!! Задания распределены по времени");
			}
			else
			{
				// The FileStorageCleaningTask arguments 1 and 0 are the hour and minute, in the
				// same position where the backup call passes Hours and Minutes. The task runs
				// daily at that time and also once, 60 seconds after start. DbCheckTask gets two
				// schedules: CheckWithLock at a configured time of day, and CheckNoLock at a
				// configured interval.
				scheduler
					.JustInTimeAndOnStart<FileStorageCleaningTask>(t => t.DoWork(), 1, 0, log
						, startDelay: TimeSpan.FromSeconds(60))
					.RunOnce<OrphanCleanerService>(x => x.DoWork(),
						schedulerSettings.OrphanCleanerService_RunOnce_TaskStartDelay)
					.AtTimeOfDay<DbCheckTask>(t => t.CheckWithLock(),
						schedulerSettings.DbCheckTask_CheckWithLock_TaskAtTime.Hours,
						schedulerSettings.DbCheckTask_CheckWithLock_TaskAtTime.Minutes)
					.Periodically<DbCheckTask>(t => t.CheckNoLock(),
						schedulerSettings.DbCheckTask_CheckNoLock_TaskInterval,
						schedulerSettings.DbCheckTask_CheckNoLock_TaskStartDelay)
					.Periodically<LicenseCheckerService>(x => x.DoWork(),
						schedulerSettings.LicenseCheckerService_TaskInterval,
						schedulerSettings.LicenseCheckerService_TaskStartDelay)
					.Periodically<ExternalConfigsUpdater>(x => x.UpdateAll(),
						schedulerSettings.ExternalConfigsUpdater_TaskInterval,
						schedulerSettings.ExternalConfigsUpdater_TaskStartDelay)
					.Periodically<DbStatisticsService>(x => x.DoWork(),
						schedulerSettings.DbStatisticsService_TaskInterval,
						schedulerSettings.DbStatisticsService_TaskStartDelay);

				// When StopBackups is set, neither the cloud nor the local backup job is
				// registered.
				if (!schedulerSettings.StopBackups)
				{
					// The local backup's on-start run is delayed 5 minutes past the randomised
					// cloud-backup delay. The cloud backup's first periodic run uses the
					// randomised delay as it is.
					scheduler
						.Periodically<BackupStorageService>(x => x.CreateBackupAndSendToCloud(),
							schedulerSettings.BackupStorageService_CreateBackupAndSendToCloud_TaskInterval,
							bacupStorageServiceTaskStartDelay)
						.JustInTimeAndOnStart<BackupStorageService>(x => x.CreateLocalBackup(),
							schedulerSettings.BackupStorageService_CreateLocalBackup_TaskAtTime.Hours,
							schedulerSettings.BackupStorageService_CreateLocalBackup_TaskAtTime.Minutes, log,
							TimeSpan.FromMinutes(5) + bacupStorageServiceTaskStartDelay);
				}

				// The year arguments are computed inside the lambda, so each run updates the
				// current and following calendar year as of that moment. The remaining jobs use
				// fixed intervals: every 4 hours after 5 minutes, and every 60 minutes after 10
				// minutes or 10 seconds.
				scheduler
					.JustInTimeAndOnStart<TenderPlan20EISUpdateTask>(t => t.UpdateAll(DateTime.Now.Year, DateTime.Now.Year + 1), tender20TaskTime.Hours, tender20TaskTime.Minutes, log)
					.Periodically<АвтозагрузкаЗакупокTask>(x => x.DoWork(), TimeSpan.FromHours(4), TimeSpan.FromMinutes(5))
					.Periodically<ClientUpdateDownloadTask>(x => x.Work(), TimeSpan.FromMinutes(60), TimeSpan.FromMinutes(10))
					.Periodically<ServerUpdateDownloadTask>(x => x.Work(), TimeSpan.FromMinutes(60), TimeSpan.FromSeconds(10));

				log.Info("Задания распределены по времени");
			}

			// The chained calls only register jobs; none of them runs until StartTasks is called.
			scheduler.StartTasks();

			return scheduler;
		}

		/// <summary>
		/// Registers services without resolving them. Most registrations are singletons bound
		/// interface to implementation. A few types use RegisterType instead, and a few prebuilt
		/// objects are registered with RegisterInstance.
		/// </summary>
		private void BuildDiContainer()
		{
			ICostsDiContainer diContainer = costsDiContainer;
			// HTTP
			diContainer.RegisterSingleton<IHttpClientFactory, DefaultHttpClientFactory>();

			//ReadonlyСправочники
			var embeddedDataReader = new EmbeddedDataReader();
			// These lookup services receive a delegate that reads embedded data, not the data
			// itself. When the read happens is up to each service.
			diContainer.RegisterInstance<СтраныService>(new СтраныService(() => embeddedDataReader.ReadСтраны()));
			diContainer.RegisterInstance<OkeiService>(new OkeiService(() => embeddedDataReader.ReadOKEITree()));
			diContainer.RegisterInstance<ВидРасходаService>(new ВидРасходаService(() => embeddedDataReader.ReadВидыРасхода()));
			diContainer.RegisterInstance<ОргПравоваяФормаСправочникLookupService>(new ОргПравоваяФормаСправочникLookupService(() => embeddedDataReader.ReadОргПравовыеФормы()));
			diContainer.RegisterInstance<ТипДокументаИсполненияКонтрактаService>(new ТипДокументаИсполненияКонтрактаService(() => embeddedDataReader.ReadТипДокументаИсполненияКонтракта()));

			// Connectivity
			diContainer.RegisterInstance(new MaintenanceSettingsManager(CostsPaths.ServerConfigsPath));

			//Реализации
			costsServiceResolver.RegisterSingleton<IFileStorageService>();
			// These three are registered through the resolver rather than directly on the
			// container.
			costsServiceResolver.RegisterSingleton<IFileStorageManager>();
			costsServiceResolver.RegisterSingleton<IТиповойКонтрактService>();

			diContainer.RegisterSingleton<IUpdateDownloader, UpdateDownloader>();
			diContainer.RegisterSingleton<IUpdateInfoService, UpdateInfoService>();
			diContainer.RegisterSingleton<Costs.Server.Core.BackendServices.WebFrames.WebFrameEventService>();
			diContainer.RegisterSingleton<Costs.Server.Core.BackendServices.WebFrames.WebFrameSyncContractService>();
			diContainer.RegisterSingleton<Costs.Server.Core.BackendServices.WebFrames.WebFrameNmckTopicService>();
			diContainer.RegisterSingleton<Costs.Server.Core.BackendServices.WebFrames.WebFrameNmckLpTopicService>();
			diContainer.RegisterSingleton<Costs.Server.Core.BackendServices.WebFrames.WebFrameNmckMedTopicService>();
			diContainer.RegisterSingleton<Costs.Server.Core.BackendServices.WebFrames.WebFrameOkpdTopicService>();
			diContainer.RegisterSingleton<Costs.Server.Core.BackendServices.WebFrames.WebFrameOrdersLogTopicService>();
			diContainer.RegisterSingleton<Costs.Server.Core.BackendServices.WebFrames.WebFrameHandleMessageService>();
			diContainer.RegisterSingleton<ПроверкаАктуальностиСидовСпецификацийКонтрактаService>();
			diContainer.RegisterSingleton<ПроверкаАктуальностиСидовИсполненияКонтрактаService>();
			diContainer.RegisterSingleton<ПроверкаАктуальностиСидовЭтаповИсполненияКонтрактаService>();
			diContainer.RegisterSingleton<ПроверкаИзмененияСпецификацийКонтрактаService>();
			diContainer.RegisterSingleton<ICostsConnectionStringProvider, CostsConnectionStringProvider>();
			diContainer.RegisterSingleton<IУпрощенныйОтчетGenerator, УпрощенныйОтчетNpoiGenerator>();
			diContainer.RegisterSingleton<УпрощенныйОтчетSerializer>();
			diContainer.RegisterSingleton<ISimpleReportService, SimpleReportService>();
			diContainer.RegisterSingleton<IStatisticsContentSenderService, StatisticsContentSenderService>();
			diContainer.RegisterSingleton<IClientStatisticsService, ClientStatisticsService>();
			diContainer.RegisterSingleton<IServerStatisticsService, ServerStatisticsService>();
			diContainer.RegisterSingleton<IStatisticsSenderService, StatisticsSenderService>();
			diContainer.RegisterSingleton<IServerStateService, ServerStateService>();
			diContainer.RegisterSingleton<UpdateCoordinatorService>();
			diContainer.RegisterSingleton<ТиповойКонтрактOnlineService>();
			diContainer.RegisterSingleton<ПоискПоставщиковExternalService>();
			diContainer.RegisterSingleton<OKPDSearchExternalService>();
			diContainer.RegisterSingleton<ПоискПоставщиковЛекарствExternalService>();
			diContainer.RegisterSingleton<ProxySettingsService>();
			diContainer.RegisterSingleton<IUsersKeeper, UsersKeeperEx>();
			diContainer.RegisterSingleton<ILicenseGuardService, LicenseGuardService>();
			diContainer.RegisterSingleton<IЗакупкаEditorsCoordinator, ЗакупкаEditorsCoordinator>();
			diContainer.RegisterSingleton<ServerPersistentCloudBackupDataVarsService>();
			diContainer.RegisterSingleton<ServerPersistentLocalBackupDataVarsService>();
			diContainer.RegisterSingleton<LinuxClientsInfoServerVarsService>();
			diContainer.RegisterSingleton<UpdateInfoServerVarsService>();
			diContainer.RegisterSingleton<UpdateInfoService>();

			// The time source registered here is the one WaitForDatabaseReady_ uses to compute its
			// deadline.
			diContainer.RegisterSingleton<IDateTimeSource, DateTimeNowSource>();

			diContainer.RegisterSingleton<IFileStorageCleaningService, FileStorageCleaningService>();
			diContainer.RegisterSingleton<IUploadTaskCleaningService, UploadTaskCleaningService>();

			diContainer.RegisterSingleton<IAttachedFileRepository, AttachedFileRepository>();

			diContainer.RegisterSingleton<IRepository<РасчетНмцкЛпDto>, РасчетНМЦКДляЛекарствRepository>();

			diContainer.RegisterSingleton<IСпособЗакупкиService, СпособЗакупкиService>();
			diContainer.RegisterSingleton<IПлатежныеРеквизитыЗаказчикаFillService, ПлатежныеРеквизитыЗаказчикаFillService>();
			diContainer.RegisterSingleton<ЗакупкаValidator>();
			diContainer.RegisterSingleton<ТиповойКонтрактValidator>();

			diContainer.RegisterSingleton<ЗакупкаLiteValidator>();

			diContainer.RegisterSingleton<IАналитикаПоПоставкамService, АналитикаПоПоставкамService>();
			diContainer.RegisterSingleton<IАналитикаПоПоставкамИОплатамService, АналитикаПоПоставкамИОплатамService>();
			diContainer.RegisterSingleton<IЗаконValidator_44ФЗ_Закупка, ЗаконValidator_44ФЗ_Закупка>();
			// the indicators calculator ЗаконValidator_44ФЗ_Закупка (and so ЗакупкаValidator) takes
			diContainer.RegisterSingleton<IПоказателиCalculatorService, Показатели44ФЗCalculatorService>();

			diContainer.RegisterSingleton<IRepository<РасчетНмцкЛпPersistent>, РасчетНмцкЛпNHRepository>();
			diContainer.RegisterSingleton<Costs.Server.BackendServices.НмцкЛп.РасчетНМЦКConverter>();
			diContainer.RegisterSingleton<IИнформацияОбИсполненииEisRepository, ИнформацияОбИсполненииEisRepository>();
			diContainer.RegisterSingleton<IЗакупкаDtoSearchService, ЗакупкаDtoSearchService>();
			diContainer.RegisterSingleton<IЗагрузкаИсполнений223ExternalService, ЗагрузкаИсполнений223ExternalService>();

			diContainer.RegisterSingleton<IТиповойКонтрактAggregator, ТиповойКонтрактAggregator>();

			diContainer.RegisterSingleton<DecreeValidation.IПостановленияValidator223Service, Costs.DecreeValidation.ПостановлениеValidators.old.ПостановленияValidator223Service>();

			diContainer.RegisterSingleton<Costs.DecreeValidation.IПостановленияValidatorService, Costs.ПостановленияValidators.Standard.ПостановленияValidatorService>();
			diContainer.RegisterSingleton<IИсполнения223Merger, Исполнения223Merger>();
			diContainer.RegisterSingleton<IПоставщик223Merger, Поставщик223Merger>();
			diContainer.RegisterSingleton<ЗагрузкаЗакупокИзЕисJobPool>();

			diContainer.RegisterSingleton<INotificationsManager, NotificationsManager>();

			diContainer.RegisterSingleton<IRepository<Поставщик>, ПоставщикNHRepository>();
			diContainer.RegisterSingleton<IRepository<ИсточникФинансирования>, ИсточникФинансированияNHRepository>();
			diContainer.RegisterSingleton<IКБКRepository, КБКNHRepository>();
			diContainer.RegisterSingleton<IRepository<Статья>, СтатьяNHRepository>();
			diContainer.RegisterSingleton<ISecurityUserRepository, SecurityUserRepository>();
			diContainer.RegisterSingleton<IСпособЗакупкиRepository, СпособЗакупкиNHRepository>();
			diContainer.RegisterSingleton<IRepository<КатегорияРасходов>, КатегорияРасходовNHRepository>();
			diContainer.RegisterSingleton<IRepository<ОтветственноеЛицо>, ОтветственноеЛицоNHRepository>();
			diContainer.RegisterSingleton<IRepository<ПлатежныеРеквизиты>, ПлатежныеРеквизитыNHRepository>();
			diContainer.RegisterSingleton<IRepository<ПлатежныеРеквизитыЗаказчика>, ПлатежныеРеквизитыЗаказчикаNHRepository>();
			diContainer.RegisterSingleton<ITenderPlan20Repository, TenderPlan20NHRepository>();
			diContainer.RegisterSingleton<IPurchasePlan223Repository, PurchasePlan223Repository>();
			diContainer.RegisterSingleton<IEntityService<Заказчик>, ЗаказчикEntityService>();
			diContainer.RegisterSingleton<IЛимитРасходовRepository, Costs.Infrastructure.Repositories.ЛимитРасходовNHRepository>();
			diContainer.RegisterSingleton<IОтчетСМПRepository, ОтчетСмпNHRepository>();
			diContainer.RegisterSingleton<IОтчетСМП223Repository, ОтчетСмп223NHRepository>();
			diContainer.RegisterSingleton<IЗакупкаRepository, ЗакупкаNHRepository>();
			diContainer.RegisterSingleton<IЗаказчикRepository, ЗаказчикNHRepository>();
			diContainer.RegisterSingleton<IRepository<ОрганизаторТоргов>, ОрганизаторТорговNHRepository>();
			diContainer.RegisterSingleton<IRepository<РасчетНМЦКАнализРынка>, РасчетНМЦКАнализРынкаNHRepository>();
			diContainer.RegisterSingleton<IRepository<РасчетНМЦКПвх>, РасчетНМЦКПвхNHRepository>();
			diContainer.RegisterSingleton<IRepository<РасчетНМЦКМедИзделия>, РасчетНМЦКМедИзделияNHRepository>();
			diContainer.RegisterSingleton<IRepository<Закупка>, ЗакупкаNHRepository>();
			diContainer.RegisterSingleton<IRepository<Заказчик>, ЗаказчикNHRepository>();
			diContainer.RegisterSingleton<ИзвещенияИКонтрактыImportRepositoryAdapter>();

			diContainer.RegisterSingleton<ExternalConfigsExternalService>();
			diContainer.RegisterSingleton<ExternalCachedConfigsService>();

			diContainer.RegisterSingleton<IRepository<Подразделение>, ПодразделениеNHRepository>();
			diContainer.RegisterSingleton<IUploadTaskRepository, UploadTaskNHRepository>();
			diContainer.RegisterSingleton<ICryptoServiceProvider, AESCryptoServiceProvider>();
			diContainer.RegisterSingleton<IPasswordHashProvider, PasswordHashProvider>();
			diContainer.RegisterSingleton<CredentialsManager>();
			diContainer.RegisterSingleton<IЗагрузкаИзвещенийИКонтрактов44ExternalService, ЗагрузкаИзвещенийИКонтрактов44ExternalService>();
			diContainer.RegisterSingleton<IЗагрузкаЗаказчикаService, ЗагрузкаЗаказчикаExternalService>();
			diContainer.RegisterSingleton<IЗапросПродленияExternalService, ЗапросПродленияExternalService>();
			diContainer.RegisterSingleton<IЗагрузкаПланаЗакупок223ExternalService, ЗагрузкаПланаЗакупок223ExternalService>();
			diContainer.RegisterSingleton<Notice223TypesMapper>();
			diContainer.RegisterSingleton<Notice223IntermediateParser>();
			diContainer.RegisterSingleton<IЗагрузкаДокументов223ExternalService, ЗагрузкаДокументов223ExternalService>();
			// Registered with RegisterType instead of RegisterSingleton, unlike its 223
			// counterpart just above.
			diContainer.RegisterType<IЗагрузкаCustomДокументов223ExternalService, ЗагрузкаCustomДокументов223ExternalService>();
			diContainer.RegisterSingleton<IPaperDocsGeneratorExternalService, PaperDocsGeneratorExternalService>();
			diContainer.RegisterSingleton<ICostsAuthService, CostsAuthService>();
			diContainer.RegisterSingleton<InternetCheckerService>();
			diContainer.RegisterSingleton<IЗагрузкаПланаГрафикаЗакупокExternalService, ЗагрузкаПланаГрафикаЗакупокExternalService>();
			diContainer.RegisterSingleton<ЗагрузкаКонтракта44ExternalService>();
			diContainer.RegisterSingleton<IЛекарственныйПрепаратExternalService, ЛекарственныеПрепаратыExternalService>();

			// The same implementation type is registered separately for three lookup interfaces.
			// IКтруCache is registered as КтруCache, which matches the cast in
			// FinalInitialization.
			diContainer.RegisterSingleton<IКтруLookupService, КТРУCachingExternalService>();
			diContainer.RegisterSingleton<IКтруОкпдRelationService, КТРУCachingExternalService>();
			diContainer.RegisterSingleton<IПоискКТРУService, КТРУCachingExternalService>();
			diContainer.RegisterSingleton<IКТРУDirectExternalService, КТРУDirectExternalService>();
			diContainer.RegisterSingleton<IКтруCache, КтруCache>();
			diContainer.RegisterSingleton<IKtruCacheServerVarsService, KtruCacheServerVarsService>();

			diContainer.RegisterSingleton<SuppliersSearchExternalService>();

			diContainer.RegisterSingleton<ПланГрафикЗакупокImportRepositoryAdapter>();
			// WebFrameService uses RegisterType, while the WebFrame topic and event services above
			// are singletons.
			diContainer.RegisterType<WebFrameService>();
			diContainer.RegisterSingleton<IScanRecognitionExternalService, ScanRecognitionExternalService>();
			diContainer.RegisterSingleton<IWorkingPlaceRepository, WorkingPlaceNHRepository>();
			diContainer.RegisterSingleton<ExternalConfigsHandler>();
			diContainer.RegisterSingleton<IПоискПредельныхЦенЛекарствExternalService, ПоискПредельныхЦенЛекарствExternalService>();

			// Both delegates read embedded reference data, one of them through the static
			// EmbeddedDataReader member rather than the instance created earlier.
			diContainer.RegisterInstance<IОкпд2Service>(new Окпд2Service(
			() => Decree.Dictionary.EmbeddedDataReaderСправочникиStandard.ReadОКПД2_КПЕС2008(false),
			() => EmbeddedDataReader.ReadOkpd2МедИзделия()
		));

			// KeyValueDbStorage is also constructed directly in WaitForDatabaseReady_, separately
			// from this registration.
			diContainer.RegisterSingleton<IKeyValueStorage, KeyValueDbStorage>();
			diContainer.RegisterSingleton<ICostsSecurityManager, CostsSecurityManager>();
			diContainer.RegisterSingleton<IEntityImporterFacade, EntityImporterFacade>();
			diContainer.RegisterSingleton<ЗакупкаEisSearchService>();
			diContainer.RegisterSingleton<IModuleSettings, DbModuleSettings>();
			diContainer.RegisterSingleton<IGuardInfoProvider, GuardInfoProvider>();
			diContainer.RegisterSingleton<IНастройкиBackupStorageService, НастройкиBackupStorageService>();
			diContainer.RegisterSingleton<IДоляРоссийскихТоваровService, ДоляРоссийскихТоваровService>();
			diContainer.RegisterSingleton<IДоляРоссийскихТоваровExcelService, ДоляРоссийскихТоваровExcelService>();

			diContainer.RegisterSingleton<IПП1875Service, ПП1875Service>();
			diContainer.RegisterSingleton<IЕжемесячныйОтчет223ФЗService, ЕжемесячныйОтчет223ФЗService>();
			diContainer.RegisterSingleton<IДоляРоссийскихТоваровRepository, ДоляРоссийскихТоваровRepository>();
			diContainer.RegisterSingleton<IЕжемесячныйОтчет223ФЗRepository, ЕжемесячныйОтчет223ФЗRepository>();
			diContainer.RegisterSingleton<LicenseCheckerService>();
			diContainer.RegisterSingleton<IЗаказчикService, ЗаказчикService>();
			diContainer.RegisterSingleton<IDomainValidator<Заказчик>, ЗаказчикValidator>();
			diContainer.RegisterSingleton<IRepository<Заказчик>, ЗаказчикNHRepository>();
			diContainer.RegisterSingleton<EntityRepositoryWrapper<Заказчик>>();
			diContainer.RegisterSingleton<ПланЗакупок223ImportRepositoryAdapter>();
			diContainer.RegisterSingleton<IПоискТЗService, ПоискТЗExternalService>();
			// Every type passed as a type argument to the scheduler in BuildTaskSheduler is
			// registered in this block.
			diContainer.RegisterSingleton<ЗакупкаCacheUpdateService>();
			diContainer.RegisterSingleton<DbCheckTask>();
			diContainer.RegisterSingleton<TenderPlan20EISUpdateTask>();
			diContainer.RegisterSingleton<BackupStorageService>();
			diContainer.RegisterSingleton<DbStatisticsService>();
			diContainer.RegisterSingleton<ExternalConfigsUpdater>();
			diContainer.RegisterSingleton<OrphanCleanerService>();
			diContainer.RegisterSingleton<DbUpgradeTask>();
			diContainer.RegisterSingleton<FileStorageCleaningTask>();
			diContainer.RegisterSingleton<АвтозагрузкаЗакупокTask>();
			diContainer.RegisterSingleton<ClientUpdateDownloadTask>();
			diContainer.RegisterSingleton<ServerUpdateDownloadTask>();
			diContainer.RegisterSingleton<ЗакупкаБдSearchService>();
			diContainer.RegisterSingleton<ЗакупкаEisLoadService>();
			diContainer.RegisterSingleton<ЗакупкаSaveService>();
			diContainer.RegisterType<ЗакупкаEisLoadServiceWithCustomXmls>();
			diContainer.RegisterType<ЗагрузкаОднойЗакупкизЕисService>();
			// This registration sits alongside the public CostsServiceStopper field, which holds
			// its own DummyCostsServiceStopper instance.
			diContainer.RegisterSingleton<ICostsServiceStopper, DummyCostsServiceStopper>();
		}

	}

}
