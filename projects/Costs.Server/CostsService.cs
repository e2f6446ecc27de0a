/*
 * Hosts the server's Web API through a self-hosted HTTP listener on the given port. The
 * constructor does all setup in order: it hooks process-wide exception logging, tries to start an
 * external service, builds the self-host configuration (handlers, routes, JSON formatter, Unity
 * resolver), registers server options, and only then gives the token handler its
 * AuthTokenProccessor. Start opens the port and runs final initialization and startup statistics;
 * Stop closes and drops the server so Start can run again; DoDispose stops if needed and releases
 * the configuration, resolver and container.
 */
using System;
using System.Threading.Tasks;
using Costs.ClientApi.Core;
using Costs.Infrastructure;
using Costs.KeyValueLib;
using Costs.Models;
using Costs.Server.Core;
using Costs.Server.Core.BackendServices;
using Costs.Server.Services;
using static Costs.ServiceControl.WinServiceUtils;
using NHibernate.Proxy;
using Mirivex.Clr;
using Mirivex.Domain;
using System.Net.Http.Formatting;
using System.Net.Http;
using System.ServiceModel;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.ExceptionHandling;
using System.Web.Http.Routing;
using System.Web.Http.SelfHost;
using Costs.Domain.Exceptions;
using Costs.NetUtils;
using Costs.UpdateUtilititiesLib;
using Newtonsoft.Json;
using Unity;
using Unity.WebApi;

namespace Costs.Server
{
	public class CostsService:CostsServiceBase
	{
		private readonly ServiceStarterParameters serviceStarterParameters;
		private readonly HttpSelfHostConfiguration httpSelfHostConfiguration;
		private UnityContainer containerForSelfHost;
		private readonly UnityCostsDiContainer _costsDiContainer;
		private HttpSelfHostServer httpSelfHostServer;

		public CostsService(int port, IUnitOfWorkFactory uowFactory, ILog logger, UnityContainer unityContainer, UnityCostsDiContainer costsDiContainer,
							ServiceStarterParameters winServiceStarterParameters = null,
							CostsServiceResolver costsServiceResolver = null, bool dontRunBackgroundTasks = false)
			:base (port, logger, uowFactory, costsDiContainer, Environment.OSVersion.Platform == PlatformID.Unix, costsServiceResolver: costsServiceResolver, dontRunBackgroundTasks: dontRunBackgroundTasks)
		{
			costsDiContainer.RegisterInstance<ILog>(log);
			containerForSelfHost = unityContainer ?? throw new ArgumentNullException("unityContainer");

			_costsDiContainer = costsDiContainer; 
			// Sets the global serializer settings, built with the NHibernate proxy interface type;
			// the JSON formatter below gets its own instance of the same settings type.
			CostsJsonSerializer.JsonSettings = new CostsJsonSerializerSettings(typeof(INHibernateProxy)); 

			// Without caller parameters, a default set with NotStart = true is built, and it is
			// also what the service start attempt below receives.
			if (winServiceStarterParameters == null)
			{
				winServiceStarterParameters = new ServiceStarterParameters(2, 60, 10, 60) { NotStart = true };
			}
			serviceStarterParameters = winServiceStarterParameters;

			// Static events keep this instance reachable while subscribed; DoDispose removes both
			// handlers.
			AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
			TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;

			try
			{
				// A failed start is only logged; construction goes on without that service.
				if (!Costs.ServiceControl.WinServiceUtils.TryStartService("MySQLMirivex", winServiceStarterParameters, log))
				{
					log.Info("Сервис MySQLMirivex не запущен");
				}
				
				serverStateInfo.ServiceState = ServiceState.NotInitialized;
				httpSelfHostConfiguration = new HttpSelfHostConfiguration(string.Format("http://0.0.0.0:{0}", port));
				httpSelfHostConfiguration.MaxReceivedMessageSize = int.MaxValue;
				// Mono's WCF HTTP channel holds a pool thread for each pending receive: the default (100 per core) starves the pool
				if (MonoRuntimeHelper.IsMonoRuntime) httpSelfHostConfiguration.MaxConcurrentRequests = 16;
				// and its listener keeps a connection whose request body an action left unread out of step: bodies are read first
				if (MonoRuntimeHelper.IsMonoRuntime) httpSelfHostConfiguration.MessageHandlers.Add(new RequestBodyReadingHandler());
				// Controller discovery then uses the assembly list from ServerAssembliesResolver
				// instead of Web API's default resolver.
				httpSelfHostConfiguration.Services.Replace(typeof(System.Web.Http.Dispatcher.IAssembliesResolver), new ServerAssembliesResolver());
				// Attribute routes are mapped before the convention routes and the first match
				// wins, so unless an attribute route claims them, "/api/utility/license" resolves
				// to controller utility, action license, and "/api/ServerState" falls to the
				// controller-only route.
				httpSelfHostConfiguration.MapHttpAttributeRoutes(new InheritedDirectRouteProvider());
				httpSelfHostConfiguration.Routes.MapHttpRoute("controller+action", "api/{controller}/{action}");
				httpSelfHostConfiguration.Routes.MapHttpRoute("controller", "api/{controller}");
				var tokenAuthenticationHandler = new TokenAuthenticationHandler();
				containerForSelfHost.RegisterInstance<IExceptionLogger>(new TraceExceptionLogger(log));
				
				// The resolver wraps the same container, so instances registered later in
				// BuildUnityContainer can still be resolved per request.
				httpSelfHostConfiguration.DependencyResolver = new UnityDependencyResolver(containerForSelfHost);
				// Message handlers run in the order added: on Mono the body reader first, then
				// CompressHandler, then TokenAuthenticationHandler, so 401 and 503 answers from
				// the token handler also pass through compression on the way out.
				httpSelfHostConfiguration.MessageHandlers.Add(new CompressHandler());
				httpSelfHostConfiguration.MessageHandlers.Add(tokenAuthenticationHandler);
				// Clearing the default formatters leaves JSON as the only media type the API reads
				// and writes.
				httpSelfHostConfiguration.Formatters.Clear();
				httpSelfHostConfiguration.Formatters.Add(
					new JsonMediaTypeFormatter {SerializerSettings = new CostsJsonSerializerSettings(typeof(INHibernateProxy))});
				
				BuildUnityContainer(uowFactory, containerForSelfHost);
				
				// Done last because the handler lets every request through while its processor is
				// null; resolving after all registrations above lets Unity build it from the
				// finished container.
				tokenAuthenticationHandler.AuthTokenProccessor = containerForSelfHost.Resolve<AuthTokenProccessor>();
			}
			catch (Exception ex)
			{
				// Logs the setup failure, then rethrows it unchanged to the caller.
				log.Error(ex.ToString());
				throw;
			}
		}

		/// <summary>
		/// Copies each schedule delay, interval and time of day for the background tasks from
		/// application settings into the object the base class requests.
		/// </summary>
		protected override CostsTaskSchedulerSettings CreateTaskSchedulerSettings()
		{
			return new CostsTaskSchedulerSettings()
			{
				BackupStorageService_CreateBackupAndSendToCloud_TaskStartDelay = Settings.BackupStorageService_CreateBackupAndSendToCloud_TaskStartDelay,
				TenderPlan20EISUpdater_TaskAtTime = Settings.TenderPlan20EISUpdater_TaskAtTime,
				BackupStorageService_CreateBackupAndSendToCloud_TaskStartDelayRndRange = Settings.BackupStorageService_CreateBackupAndSendToCloud_TaskStartDelayRndRange,
				TenderPlan20EISUpdater_TaskAtTimeRndRange = Settings.TenderPlan20EISUpdater_TaskAtTimeRndRange, 
				OrphanCleanerService_RunOnce_TaskStartDelay = Settings.OrphanCleanerService_RunOnce_TaskStartDelay, 
				DbCheckTask_CheckWithLock_TaskAtTime = Settings.DbCheckTask_CheckWithLock_TaskAtTime,
				DbCheckTask_CheckNoLock_TaskInterval = Settings.DbCheckTask_CheckNoLock_TaskInterval,
				DbCheckTask_CheckNoLock_TaskStartDelay = Settings.DbCheckTask_CheckNoLock_TaskStartDelay,
				LicenseCheckerService_TaskInterval = Settings.LicenseCheckerService_TaskInterval,
				LicenseCheckerService_TaskStartDelay = Settings.LicenseCheckerService_TaskStartDelay,
				ExternalConfigsUpdater_TaskInterval = Settings.ExternalConfigsUpdater_TaskInterval,
				ExternalConfigsUpdater_TaskStartDelay = Settings.ExternalConfigsUpdater_TaskStartDelay,
				DbStatisticsService_TaskInterval = Settings.DbStatisticsService_TaskInterval,
				DbStatisticsService_TaskStartDelay = Settings.DbStatisticsService_TaskStartDelay,
				BackupStorageService_CreateBackupAndSendToCloud_TaskInterval = Settings.BackupStorageService_CreateBackupAndSendToCloud_TaskInterval,
				BackupStorageService_CreateLocalBackup_TaskAtTime = Settings.BackupStorageService_CreateLocalBackup_TaskAtTime,
			};
		}

		public void Start()
		{	
			log.Debug("Service starting...");

			// A second Start without Stop throws rather than opening the port twice.
			if (httpSelfHostServer != null)
			{
				log.Debug("Service already started");
				throw new ApplicationException("Service already started");
			}

			httpSelfHostServer = new HttpSelfHostServer(httpSelfHostConfiguration);
			log.Debug("Открытие порта...");
			try
			{
				// Blocks until the port is open; a failure arrives wrapped in AggregateException.
				httpSelfHostServer.OpenAsync().Wait();
			}
			catch (AggregateException e) when (e.InnerException is NullReferenceException)
			{
				// Mono's WCF channel listener now and then hands back no IAsyncResult for its first accept (a race in
				// OnBeginAcceptChannel), which leaves the port open but unserved: it is closed and opened once more
				log.Info("Повторное открытие порта: {0}", e.InnerException.Message);
				httpSelfHostServer.CloseAsync().Wait();
				httpSelfHostServer = new HttpSelfHostServer(httpSelfHostConfiguration);
				// The retry happens once; if this open fails too, the exception reaches the
				// caller.
				httpSelfHostServer.OpenAsync().Wait();
			}
			log.Debug("Хост запущен");

			// FinalInitialization and startup statistics run only once the host is listening.
			FinalizeStart();
			
			log.Debug("Service started.");
		}

		void FinalizeStart()
		{
			FinalInitialization();

			//Статистика
			Costs.Statistic.Статистика.EnvironmentStamp environmentStamp = new Costs.Statistic.Статистика.EnvironmentStamp();
			(environmentStamp.IsServerOS, environmentStamp.IsWorkstationOS) = Mirivex.WindowsNative.EnvironmentProbe.GetOsProductType();
			// Sends the environment stamp under the "EEServer" name, then an application-start
			// event carrying the runtime version.
			Costs.Statistic.Статистика.EnvironmentStamp.SendStatistics("EEServer", log, environmentStamp);
		
			Costs.Statistic.Statistics.Event(new Costs.Statistic.Статистика.ApplicationStart {
				NetFrameworkVersion = DotNetVersionGetter.Version
			});
			log.Info("CostsService created");
		}

		public void Stop()
		{
			log.Info("Service stopping ...");

			// Stop before Start, or a second Stop, throws.
			if (httpSelfHostServer == null)
			{
				log.Info("Service not started");
				throw new ApplicationException("Service not started");
			}

			httpSelfHostServer.CloseAsync().Wait();
			httpSelfHostServer.Dispose();
			// Cleared so Start can open a new server and DoDispose skips Stop.
			httpSelfHostServer = null;

			log.Info("Service stopped");
		}

		protected override void DoDispose()
		{
			// Guarded because Stop throws when no server is open.
			if (httpSelfHostServer != null)
				Stop();

			AppDomain.CurrentDomain.UnhandledException -= CurrentDomainOnUnhandledException;
			TaskScheduler.UnobservedTaskException -= TaskSchedulerOnUnobservedTaskException;

			// Releases the configuration, its dependency resolver and the Unity container, in that
			// order.
			httpSelfHostConfiguration.WithDo(x => x.Dispose());
			httpSelfHostConfiguration.With(x => x.DependencyResolver).WithDo(x => x.Dispose());
			containerForSelfHost.WithDo(x => x.Dispose());
		}

		private void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs eventArgs)
		{
			log.Error("unhandled exception - {0}", eventArgs.ExceptionObject);
		}

		private void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs unobservedTaskExceptionEventArgs)
		{
			// SetObserved marks the task's exception as handled so the runtime's escalation policy
			// does not rethrow it; Flatten lifts nested AggregateExceptions to one level for the
			// log.
			unobservedTaskExceptionEventArgs.SetObserved();
			AggregateException aggregateException = unobservedTaskExceptionEventArgs.Exception.Flatten();
			log.Error("unhandled exception: {0}", aggregateException);
		}

		private Domain.Лимиты.IЭлементЛимитаTransformer CreateЭлементыЛимитаTransformer(IKeyValueStorage storage)
		{
			// Reads the stored int under the key СпособРаспределенияЛимитов, passing Автоматически
			// as the default, and casts the result to the enum.
			return new Domain.Лимиты.ЭлементЛимитаTransformer((Domain.Лимиты.СпособРаспределенияЛимитов)storage.LoadIntValue("СпособРаспределенияЛимитов", (int)Domain.Лимиты.СпособРаспределенияЛимитов.Автоматически));
		}
		
		private void BuildUnityContainer(IUnitOfWorkFactory uowFactory, IUnityContainer container)
		{
			CreateCostsResolver();
			container.RegisterInstance<ICostsServiceStopper>(CostsServiceStopper);
			var serverOptions = new CostsServerOptions();
			LoadAppConfigOptions(serverOptions);
			// AdditionalConfigureOptions runs after the app-config values are loaded, so any value
			// it sets replaces them.
			AdditionalConfigureOptions(serverOptions);
			container.RegisterInstance<ICostsServerOptions>(serverOptions);
		}

		private void LoadAppConfigOptions(CostsServerOptions options)
		{
			options.StandartContractsUrl = Settings.StandartContractsUrl;
			options.ImportersServiceUrl = Settings.ImportersServiceUrl;
			options.DrugsUrl = Settings.DrugsUrl;
			options.DrugsPricesUrl = Settings.DrugsPricesUrl;
			options.LeadsServicesUrl = Settings.LeadsServicesUrl;
			options.CostsAuthServiceUrl = Settings.CostsAuthServiceUrl;
			options.EEOnlineBaseUrl = Settings.EEOnlineBaseUrl;
			options.EEOnlineRusBaseUrl = Settings.EEOnlineRusBaseUrl;
			options.ExternalConfigsUrl = Settings.ExternalConfigsUrl;
			options.ScanRecognitionServiceUrl = Settings.ScanRecognitionServiceUrl;
			options.SuppliersSearchServiceUrl = Settings.SuppliersSearchServiceUrl;
			options.KtruUrl = Settings.KtruUrl;
			options.BackupStorageServiceUrl = Settings.BackupStorageServiceUrl;
			options.LicenseCheckerUrl = Settings.LicenseCheckerUrl;
			options.PaperDocsGeneratorServiceUrl = Settings.PaperDocsGeneratorServiceUrl;
			options.OKPDSuppliersServiceUrl = Settings.OKPDSuppliersServiceUrl;
			options.DrugsSupplierServiceUrl = Settings.DrugsSupplierServiceUrl;
			options.OKPDSearchServiceUrl = Settings.OKPDSearchServiceUrl;
			options.UpdateInfoServerURLCosts = Settings.UpdateInfoServerURLCosts;
			options.TZSearchServiceUrl = Settings.TZSearchServiceUrl;
			// The statistics URL is fixed here instead of coming from Settings like the others.
			options.StatisticsServiceUrl = new Uri(@"http://stat-importer.services.example");
		}
	}
}
