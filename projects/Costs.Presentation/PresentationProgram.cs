/*
 * Starts the desktop client. Start prepares the embedded Chromium browser (CefSharp) and then runs
 * InitAndRun, which waits for the application server, may hand over to an update installer, asks
 * the user to log in when the server requires it, checks the license and finally hands control to
 * the main form presenter. Each startup phase is reported to the DevExpress splash screen through
 * SendCommand. Every path that ends startup returns early from InitAndRun, and Start then shuts
 * CEF down. Results of the sequence are published through static holders (GlobalFormObjects, the
 * Global*Provider singletons, AnalyticsGridGlobalObjects, sessionStatisticsSender) for code that
 * runs later.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using Costs.ClientApi;
using Costs.ClientApi.Core;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Eis.Scheme;
using Costs.GlobalValuesProviders;
using Costs.Infrastructure;
using Costs.Infrastructure.Настройки;
using Costs.KeyValueLib;
using Costs.Licensing;
using Costs.Presentation.Forms.MainForm;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Costs.Presentation.Presenters;
using Costs.Presentation.Rebranding;
using Costs.Presentation.Rebranding.SplashScreen;
using Costs.Presentation.Rebranding.View;
using Costs.Presentation.Skins;
using Costs.Presentation.View;
using Costs.Presentation.Отчеты;
using Costs.ServiceControl;
using Costs.Statistic;
using Costs.Tools;
using Costs.Tools.Core;
using Costs.Настройки;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using NLog.Targets;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Helpers;
using Unity;


namespace Costs.Presentation
{
    public static class PresentationProgram
    {
        /// <summary>
        /// Holds the presenter built at the end of InitAndRun, so it stays referenced after that
        /// method returns.
        /// </summary>
        static MainFormPresenter mainFormPresenter;
        /// <summary>
        /// Named mutex created without initial ownership. It only tells whether another process
        /// already created a mutex of this name. The static field keeps it referenced for the life
        /// of the process.
        /// </summary>
        private static Mutex _clientMutex;

        /// <summary>
        /// Assigned once in InitAndRun with a one-hour interval, after the statistics collector has
        /// been initialized.
        /// </summary>
        public static SessionStatisticsSender sessionStatisticsSender;

        /// <summary>
        /// Entry point. cefSettings is optional JSON for AppCefSettings, and the two logging
        /// parameters control whether cef.log is written and at what severity. The finally block
        /// runs in every case, whether InitAndRun returns early, finishes normally or throws.
        /// </summary>
        public static void Start(string cefSettings, bool enableCefLogging, string cefLogSeverity)
        {
            // When createdNew is false, another process already holds a mutex of this name.
            // Startup still continues and only a log line records it.
            _clientMutex = new Mutex(false, "EconomExpertContracts", out var createdNew);
            
            try
            {
                var logger = LogManager.GetCurrentClassLogger();

                // Fixed to false, so the log line always reads "Built for Windows".
                var linux = false;
                logger.Info($"Built for {(linux? "Linux" : "Windows")}");
                if (!createdNew)
                {
                    logger.Info("Запущен второй или более экземпляр клиента");
                }
                
                // CEF is set up before InitAndRun creates any window, so browser controls built
                // later find it initialized. If setup fails, it is only logged and startup goes
                // on.
                InitCef(cefSettings, enableCefLogging, cefLogSeverity);

                InitAndRun();
            }
            catch (Exception ex)
            {
                // The nested try swallows anything thrown while the error dialog is shown, so the
                // finally block is the last thing Start does.
                try
                {
                    ShowUnhandledException(ex);
                }
                catch
                {
                }
            }
            finally
            {
                // Shutdown also runs when Cef.Initialize was never reached or failed, and any
                // exception it throws is discarded.
                try
                {
                    global::CefSharp.Cef.Shutdown();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// NoInlining keeps this body, which references CefSharp types, compiled as its own method
        /// instead of being merged into Start.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitCef(string cefSettings, bool enableCefLogging, string cefLogSeverity)
        {
            var logger = LogManager.GetCurrentClassLogger();
            // Finds the NLog file target named "file" and renders its file name with an empty
            // event. With no configuration or no such target, logPath is null.
            var logPath = LogManager.Configuration?.AllTargets
                .OfType<FileTarget>()
                .FirstOrDefault(x => x.Name == "file")
                ?.FileName.Render(LogEventInfo.CreateNullEvent());
            logger.Info("logger path={0}", logPath);

            // Path.GetDirectoryName(null) returns null, which later turns off writing cef.log.
            var cefLogDir = Path.GetDirectoryName(logPath);

            try
            {
                // Registers CefSharp's own AnyCPU resolver, which looks for the native-dependent
                // assemblies in the x86 or x64 subfolder.
                CefRuntime.SubscribeAnyCpuAssemblyResolver();

                var basePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

                // Extra resolver for CefSharp.Core.Runtime only. For any other name it returns
                // null, which leaves resolution to other handlers.
                AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
                {
                    if (!args.Name.StartsWith("CefSharp.Core.Runtime"))
                        return null;

                    logger.Info("resolving assembly CefSharp.Core.Runtime");

                    // Keeps the simple name before the first comma. For example,
                    // "CefSharp.Core.Runtime, Version=..., Culture=neutral" becomes
                    // "CefSharp.Core.Runtime.dll".
                    var assemblyName = args.Name.Split(new[] { ',' }, 2)[0] + ".dll";
                    var archAssemblyPath = Path.Combine(basePath, assemblyName);

                    if (File.Exists(archAssemblyPath))
                    {
                        Assembly.LoadFile(archAssemblyPath);
                    }

                    // Picks the subfolder by process bitness: a 64-bit process looks in
                    // basePath\x64\CefSharp.Core.Runtime.dll and a 32-bit one in basePath\x86\.
                    var x64AssemblyPath = Path.Combine(basePath, Environment.Is64BitProcess ? "x64" : "x86",
                        assemblyName);

                    if (File.Exists(x64AssemblyPath))
                    {
                        var asm = Assembly.LoadFile(x64AssemblyPath);
                        logger.Info("resolving assembly CefSharp.Core.Runtime succeeded");
                        return asm;
                    }

                    // Returning null here means this handler gives up, and if no other handler
                    // supplies the assembly the load fails.
                    logger.Error("resolving assembly CefSharp.Core.Runtime failed");

                    return null;
                };
#pragma warning disable CS0618 // Type or member is obsolete
                // Loads CefSharp.Core.Runtime for the current architecture, so the resolvers above
                // must already be subscribed. The obsolete warning is suppressed only around this
                // call.
                CefRuntime.LoadCefSharpCoreRuntimeAnyCpu();
#pragma warning restore CS0618 // Type or member is obsolete

                AppCefSettings settings = null;

                // An empty or null string, or JSON that deserializes to null, falls through to the
                // defaults below. Malformed JSON throws and reaches the catch at the end, and then
                // CEF is never initialized.
                if (!string.IsNullOrEmpty(cefSettings))
                {
                    settings = JsonConvert.DeserializeObject<AppCefSettings>(cefSettings);
                } 

                if (settings == null)
                {
                    settings = new AppCefSettings();
                }
                
                // The caller's JSON can set IgnoreProxySettings to skip the stored proxy entirely,
                // and Chromium then keeps its own default proxy behaviour.
                if (!settings.IgnoreProxySettings)
                {
                    // Reads the "ProxySettings" value through a fresh storage over settings.cfg.
                    // If TryParse fails, only a warning is written and no proxy switch is added.
                    if (Costs.Настройки.ProxySettings.TryParse(((KeyValueStorageBase)GetKeyValueFileStorage()).LoadValue("ProxySettings"), out var proxySettings))
                    {
                        if (!proxySettings.IsEmpty())
                        {
                            // For example, Url "host" and Port 8080 give "host:8080", which is
                            // passed to Chromium as the proxy-server switch.
                            var proxyAddress = string.Format(
                                "{0}:{1}",
                                proxySettings.Url,
                                proxySettings.Port);

                            logger.Info(
                                "CEF: Set proxy {0}",
                                proxyAddress);
                            // Goes into CliArgs, not CefCommandLineArgs, and is copied over by
                            // Load below. Dictionary.Add throws if the JSON already put a
                            // "proxy-server" key into CliArgs, and the outer catch then leaves CEF
                            // uninitialized.
                            settings.CliArgs.Add("proxy-server", proxyAddress);

                            // Only the login is written to the log; this branch adds nothing to
                            // the command-line arguments.
                            if (proxySettings.NeedAuthorization)
                            {
                                logger.Info(
                                    "CEF: Set proxy authentication for {0}",
                                    proxySettings.Login);
                            }
                        }
                        else
                        {
                            logger.Info("CEF: Proxy is empty");
                            // The empty-valued no-proxy-server switch makes Chromium connect
                            // directly instead of using system proxy settings.
                            settings.CliArgs.Add("no-proxy-server", "");
                        }
                    }
                    else
                    {
                        logger.Warn("CEF: Can't load proxy settings");
                    }
                }
                else
                {
                    logger.Warn("CEF: ignore proxy settings");
                }

                // Turns off the WebRTC feature that replaces local IP addresses with mDNS names.
                // This switch goes straight into CefCommandLineArgs and does not pass through
                // CliArgs.
                settings.CefCommandLineArgs.Add("disable-features", "WebRtcHideLocalIpsWithMdns");

                // Must follow every CliArgs.Add above, because Load copies the entries and then
                // sets CliArgs to null.
                settings.Load();

                // cef.log is configured only when the log directory is known, the JSON gave no
                // LogFile and logging was requested. A LogFile from the JSON wins, and
                // cefLogSeverity is then not applied.
                if (cefLogDir != null && string.IsNullOrEmpty(settings.LogFile) && enableCefLogging)
                {
                    if (!Directory.Exists(cefLogDir))
                        Directory.CreateDirectory(cefLogDir);

                    settings.LogFile = Path.Combine(cefLogDir, "cef.log");

                    // Case-insensitive parse, so "verbose" maps to LogSeverity.Verbose. An
                    // unrecognized string keeps the default severity.
                    if (Enum.TryParse(cefLogSeverity, true, out LogSeverity cefLogSeverityEnum))
                    {
                        settings.LogSeverity = cefLogSeverityEnum;
                    }
                }
      
                // The {@c} placeholder makes NLog serialize the settings object's properties into
                // the log entry.
                logger.Info("CEF: settings {@c}", settings);
                logger.Info("CEF: CefCommit: {0}, Cef: {1}, CefSharp: {2}, Chromium: {3}",
                    Cef.CefCommitHash, Cef.CefVersion, Cef.CefSharpVersion, Cef.ChromiumVersion);
                
                // With performDependencyCheck set, missing CEF binaries make Initialize throw, and
                // the catch below logs it.
                Cef.Initialize(settings, performDependencyCheck: true);
                
            }
            catch (Exception e)
            {
                // Failure is only logged. Startup continues and the browser-based features are
                // unavailable.
                logger.Error("Ошибка инициализации браузера. Некоторые функции программы будут недоступны\r\n{0}", e);
            }
        }

        /// <summary>
        /// Applies the branded look and feel, then lets the rebranding factory register its view
        /// types in a new container. InitAndRun looks up the splash screen type there, and
        /// CheckLicense resolves ILicenseRequestView from it.
        /// </summary>
        private static IUnityContainer InitRebrandingFactory()
        {
            RebrandingConfiguration.GetRebrandingFactory().ApplyLookAndFeel();
            var container = new UnityContainer();
            RebrandingConfiguration.GetRebrandingFactory().CustomizationView(container);
            return container;
        }

        /// <summary>
        /// Each call builds a new storage over settings.cfg in the AppData config folder. InitCef
        /// and InitAndRun each get their own instance.
        /// </summary>
        private static SecureKeyValueFileStorage GetKeyValueFileStorage()
        {
            var settingsPath = Path.Combine(ApplicationsConstants.CostsPaths.AppDataConfigPath, "settings.cfg");

            return new SecureKeyValueFileStorage(settingsPath);
        }

        /// <summary>
        /// Returns a new logger on each call, so the exception handlers need no shared state.
        /// </summary>
        private static ILog CreateLogger()
        {
            return new NLogLogger();
        }

        /// <summary>
        /// Runs the startup steps in a fixed order: global UI and culture setup, settings and
        /// statistics, splash screen, server wait, update check, login, license check, and finally
        /// the main form. Any step that fails returns, and Start finishes.
        /// </summary>
        private static void InitAndRun()
        {
            var logger = CreateLogger();

            logger.Info("Эконом-Эксперт 26.9.2+9420f1");

            // The environment stamp is built here for the log and built again later for
            // statistics, once the statistics collector exists.
            var environment = GetEnvStamp();
            var env = environment.AsJson();
            logger.Info("Env: {0}", env);
            logger.Info("Application server URL: {0}", ApplicationsConstants.ServerConnectonSetting.ServiceUrl);

            // Visual styles and the text rendering default are set before the first window is
            // created. WinForms throws if SetCompatibleTextRenderingDefault is called after that.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Must run before any control exists, because SetUnhandledExceptionMode inside it
            // throws once windows have been created.
            SetupAppExceptions();            

            // useUserOverride is false, so the user's regional overrides in Windows are ignored.
            // Dates, numbers and {0:d} formats always follow the stock ru-RU patterns, for example
            // dd.MM.yyyy.
            var cultureInfo = new CultureInfo("ru-RU", false);
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;

            var keyValueFileStorage = GetKeyValueFileStorage();

            var clientsettings = new ClientSettings(new KeyValueFileStorage(Path.Combine(ApplicationsConstants.CostsPaths.AppDataConfigPath, "client-settings.cfg")));
            // Every change to the client settings sends a fresh settings report to statistics.
            clientsettings.Changed += (sender, args) => ReportToStatisticsClientSettings((IClientSettings)sender);
            GlobalFormObjects.ClientSettings = clientsettings;
            
            // The "N" format gives 32 hex digits without dashes, and the first 16 of them become
            // the session id. The same id goes to ServiceFactory, ConnectionsManager and the
            // exception log lines.
            var sessionId = Guid.NewGuid().ToString("N").Substring(0, 16);
            GlobalFormObjects.SessionId = sessionId;
            logger.Info($"sessionId={sessionId}");
            var serviceFactory = new ServiceFactory(sessionId, logger);
            // Sets the process-wide default proxy from the local settings, using the application
            // server's host name, before the server is polled.
            TrySetDefaultProxy(keyValueFileStorage, ApplicationsConstants.ServerConnectonSetting.ServiceUrl.Host);

            var pathManager = PathManager.Instance;
            pathManager.ConfigDirPath = ApplicationsConstants.CostsPaths.AppDataConfigPath;
            // A fresh 32-hex-digit GUID is passed as the candidate client id.
            var clientId = StatisticsSettings.GetOrCreateClientId(Guid.NewGuid().ToString("N"));
            logger.Info($"clientId={clientId}");
            // The statistics collector is initialized before any Statistics.Event call in this
            // sequence, including the one in TryStartService during the server wait.
            CostsStatisticsInitializer.Init(new ClientStatisticCollector(clientId, new NLogLogger("stat"),
                serviceFactory.GetStatisticsService()));
            // The global providers are filled from server-backed services before any form that
            // might read them is created.
            GlobalИннProvider.GetInstance().Init(serviceFactory.GetKeyValueStorage());
            GlobalLicenseInfoProvider.GetInstance().Init(serviceFactory.GetUtilityService());
            GlobalKeyValueStorageProvider.GetInstance().Init(serviceFactory.GetKeyValueStorage());
            var container = InitRebrandingFactory();
            var registrations = container.Registrations.ToList();
            // First throws if the rebranding factory registered no splash screen. The exception
            // reaches Start's catch, which shows the error dialog.
            var splashType = registrations.First(x => x.RegisteredType == typeof(DevExpress.XtraSplashScreen.SplashScreen)).MappedToType;
            // The splash is shown with fade-in and without fade-out. It stays up through the
            // server wait and the update check.
            SplashScreenManager.ShowForm(splashType, true, false);
            
            // False means a server error, a database version mismatch or the user cancelling a
            // retry, and startup ends.
            if (!WaitingForTheServer(serviceFactory.GetServerStateService(), out var serverState))
            {
                logger.Error("Не удалось подключиться к серверу приложений. Завершение программы");
                return;
            }

            logger.Info($"Подключение к серверу приложений выполнено. Версия сервера: {serverState.Version}");

            try
            {
                // True means the installer was started, so this run ends here. An exception shows
                // the error box and lets startup continue with the current version.
                if (TryAutoUpdate(logger, serviceFactory.GetClientInstallerService(), serverState.CommitHash))
                    return;
            }
            catch (Exception e)
            {
                logger.Error("Не удалось обновить клиент {0}", e);

                MessageBox.Show("Не удалось обновить клиент", "Ошибка обновления", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try
            {
                // The server decides whether a login is needed. The splash is closed first so it
                // does not cover the login dialog.
                if (serviceFactory.GetUtilityService().RequiredAuthorization())
                {
                    logger.Info("Требуется авторизация пользователя");
                    SplashScreenManager.CloseForm(false);
                    
                    var token = GetUserCredentials(serviceFactory.GetTokenService(new AESCryptoServiceProvider()), keyValueFileStorage);
                    // A null token ends startup without any message box.
                    if (token == null)
                    {
                        logger.Error("Не найден токен");
                        return;
                    }
                    // Later calls made through the factory carry the token.
                    serviceFactory.AuthToken = token;
                    
                    // Same lookup as splashType. The splash is reopened after login and moved to
                    // the authorization phase.
                    var splashTypeUser = registrations.First(x => x.RegisteredType == typeof(DevExpress.XtraSplashScreen.SplashScreen)).MappedToType;
                    SplashScreenManager.ShowForm(splashTypeUser, true, false);
                    SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.UpdateLoadState,
                        new StartProgramLoadState()
                        {
                            Phase = StartProgramLoadPhase.АвторизацияПользователя
                        });
                }
            }
            catch (Exception e)
            {
                // Covers failures of the RequiredAuthorization call and of the whole login step.
                // The splash is closed before the message box appears.
                logger.Error("При обращении к базе данных возникла ошибка {0}", e);
                SplashScreenManager.CloseForm(false);
                XtraMessageBox.Show("При обращении к базе данных возникла ошибка. Возможные причины:\r\n" +
                                    "- неверные настройки подключения к базе данных;\r\n" +
                                    "- отключена служба базы данных на сервере;\r\n" +
                                    "- неполадки с сетью.\r\n" +
                                    "Повторите запрос через некоторое время.\r\n" +
                                    "Если ошибка повторяется, обратитесь в службу техподдержки по телефону 8 (800) 000 00 00",
                    "Ошибка при обращении к базе данных",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                return;
            }

            // Workplace registration (api/connections), carried over from the older start (028/Program.cs):
            // the session reports itself while it runs and is released on exit.
            var connectionsManager = new ConnectionsManager(serviceFactory.GetConnectionsRemoteService(), sessionId);
            Application.ApplicationExit += (s, a) => { connectionsManager.Dispose(); };

            var GlobalKeyValueStorage = serviceFactory.GetKeyValueStorage();
            // Combines the server-side store and the local settings.cfg store. The skin manager
            // reads from it and saves through it.
            var settingsDao = new НастройкиDAO(GlobalKeyValueStorage, keyValueFileStorage);

            MirivexSkinManager.SetupSkins(settingsDao);
            // The chosen skin is written back when the application exits.
            Application.ApplicationExit += (sender, e) => MirivexSkinManager.SaveChoosenSkin(settingsDao);
            new НастройкиИзРеестра();

            Statistics.Event("Application start", "Starting");
            environment = GetEnvStamp();
            Costs.Statistic.Статистика.EnvironmentStamp.SendStatistics("EEClient", logger, environment);
            // Created after the connections service exists, with an interval of one hour.
            sessionStatisticsSender = new SessionStatisticsSender(serviceFactory.GetConnectionsRemoteService(), TimeSpan.FromHours(1));

            SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.UpdateLoadState,
                new StartProgramLoadState()
                {
                    Phase = StartProgramLoadPhase.ПоискОбновлений
                });

            logger.Debug("Проверка лицензии");
            // A failed license check closes the splash and ends startup before any main form is
            // created.
            if (!CheckLicense(container, serviceFactory, sessionId))
            {
                SplashScreenManager.CloseForm(false);
                logger.Error("Проверка лицензии провалена");
                return;
            }
            logger.Debug("Лицензия ОК");

            // Reads the license again after the check, so a license obtained through the request
            // dialog is the one shown on the splash.
            var license = serviceFactory.GetUtilityService().GetLicenseInfo().License;
            SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.ShowLicense, license);
            SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.UpdateLoadState,
                new StartProgramLoadState()
                {
                    Phase = StartProgramLoadPhase.ЗапускПрограммы
                });

            // Sends the initial settings report. Later changes are reported by the Changed handler
            // attached above.
            ReportToStatisticsClientSettings(clientsettings);

            // The main form and the global UI services are assigned before the presenter is built.
            var mainForm = new MainForm(serviceFactory);
            GlobalFormObjects.MainForm = mainForm;
            GlobalFormObjects.WaitFormService = new WaitFormService(mainForm);
            // The lambdas read GlobalFormObjects at call time, so values assigned after this point
            // are still picked up.
            GlobalFormObjects.ReportCreatorUi = new ReportCreatorUiAdapter(() => GlobalFormObjects.MessageViewProvider());
            AnalyticsGridGlobalObjects.Log = () => GlobalFormObjects.Log;
            AnalyticsGridGlobalObjects.ReportCreatorUi = () => GlobalFormObjects.ReportCreatorUi;
            // Each call builds a new generator over a new remote service taken from the same
            // factory.
            AnalyticsGridGlobalObjects.CreateУпрощенныйОтчетGenerator = () =>
                new УпрощенныйОтчетRemoteGeneratorService(serviceFactory.CreateУпрощенныйОтчетRemoteService());

            var параметрыЕИС = new НастройкиЕИС(keyValueFileStorage, serviceFactory.GetЗаказчикService());

            var параметрыОценкиЛояльности = new НастройкиОценкиЛояльности(GlobalKeyValueStorage,
                keyValueFileStorage,
                serviceFactory.GetWorkingPlaceRemoteService());
            var backupStorageService = new НастройкиBackupStorageService(GlobalKeyValueStorage);

            // The last argument is a factory, so a fresh accept-risk presenter and view are built
            // each time one is needed.
            mainFormPresenter = new MainFormPresenter(
                mainForm,
                settingsDao,
                параметрыЕИС,
                параметрыОценкиЛояльности,
                backupStorageService,
                new ModuleSettings(GlobalKeyValueStorage),
                GlobalFormObjects.ClientSettings,
                serviceFactory,
                container,
                new NLogLogger(),
                () => new AcceptRiskPresenter(new AcceptRiskView()));

            // The callback closes the splash with no delay, with the main form as its parent, and
            // waits until the splash has closed.
            mainFormPresenter.RunAppication(() =>
            {
                SplashScreenManager.CloseForm(false, 0, mainForm, true);
            });
        }

        /// <summary>
        /// Installs process-wide handlers. UI-thread exceptions are logged and shown in a dialog,
        /// AppDomain exceptions are only logged, and unobserved task exceptions are marked
        /// observed.
        /// </summary>
        private static void SetupAppExceptions()
        {
            // Because of CatchException below, UI-thread exceptions arrive here instead of ending
            // the process. If showing the dialog fails, that failure is logged in turn.
            Application.ThreadException += (sender, e) =>
            {
                try
                {
                    var logger = CreateLogger();

                    // For example "\r\ncommit:<hash> time:<round-trip local time> session:-". The
                    // dash appears when SessionId has not been assigned yet.
                    var info = "\r\ncommit:" + ApplicationsConstants.CostsApp.GitVersion + " time:" + DateTime.Now.ToString("O") +
                               " session:" + (GlobalFormObjects.SessionId ?? "-");
                    
                    logger.Error("Application.ThreadException {0}\r\n{1}", e.Exception, info);

                    ShowUnhandledException(e.Exception);
                }
                catch (Exception ex)
                {
                    CreateLogger().Error("Application.ThreadException ShowUnhandledException {0}", ex);
                }
            };

            AppDomain.CurrentDomain.UnhandledException += (sender, args) =>
            {
                try
                {
                    // If ExceptionObject is not an Exception, the cast throws
                    // InvalidCastException, and the inner catch logs that instead.
                    var ex = (Exception)args.ExceptionObject;
                    CreateLogger().Error("AppDomain.CurrentDomain.UnhandledException {0}", ex);
                }
                catch (Exception ex)
                {
                    CreateLogger().Error("AppDomain.CurrentDomain.UnhandledException ShowUnhandledException {0}", ex);
                }
            };

            // Marks every unobserved task exception as observed so it is not escalated. Nothing is
            // logged for it.
            TaskScheduler.UnobservedTaskException += (sender, args) => { args.SetObserved(); };

            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
        }

        /// <summary>
        /// Reports a snapshot of the client settings. ВосстанавливатьВкладкиПриЗапуске is the
        /// negation of the stored flag, so ОтключитьВосстановлениеВкладокПриЗапуске = true is
        /// reported as false.
        /// </summary>
        private static void ReportToStatisticsClientSettings(IClientSettings settings)
        {
            Statistics.Event("SettingsReport", "Client", new
            {
                settings.WebZoomPercent,
                ОткрыватьНовостиПриЗапуске = settings.ОткрыватьНовостиПриЗапуске,
                ОтключитьВеб = settings.ОтключитьВеб,
                DetachWeb = settings.DetachWeb,
                KeepЗакупкаTabOpen = settings.KeepЗакупкаTabOpen,
                ВосстанавливатьВкладкиПриЗапуске = !settings.ОтключитьВосстановлениеВкладокПриЗапуске
            });
        }

        private static Costs.Statistic.Статистика.EnvironmentStamp GetEnvStamp()
        {
            var env = new Costs.Statistic.Статистика.EnvironmentStamp();
            EnrichEnv(env);
            return env;
        }

        /// <summary>
        /// Fills the OS product type from a native probe. IsLinuxesClient is always set to false.
        /// </summary>
        private static void EnrichEnv(Costs.Statistic.Статистика.EnvironmentStamp env)
        {
            var (isServerOS, isWorkstationOS) = global::Mirivex.WindowsNative.EnvironmentProbe.GetOsProductType();
            
            env.IsServerOS = isServerOS;
            env.IsWorkstationOS = isWorkstationOS;
            env.IsLinuxesClient = false;
        }

        /// <summary>
        /// Shows the login dialog pre-filled with the last saved login, or null if there is none.
        /// Every OK click stores the entered login, whether or not a token is then obtained.
        /// </summary>
        private static string GetUserCredentials(
            ITokenService tokenService,
            KeyValueFileStorage keyValueFileStorage
        )
        {
            var loginView = new LoginUserView(keyValueFileStorage.LoadStrValue("LastUserLogin", null));
            loginView.OkButtonClicked += (login, password) =>
            {
                keyValueFileStorage.SaveKeyValue("LastUserLogin", login);
            };
            var loginPresenter = new LoginUserPresenter(loginView, tokenService);
            loginPresenter.Run();
            // InitAndRun treats a null token as a failed login step and ends startup.
            return loginPresenter.LoadedToken;
        }


        /// <summary>
        /// Only the local file store is used, because the server store is passed as null. The
        /// result becomes WebRequest.DefaultWebProxy for every WebRequest in the process that uses
        /// the default proxy. Only UriFormatException is handled; any other exception propagates to
        /// Start.
        /// </summary>
        private static void TrySetDefaultProxy(KeyValueFileStorage keyValueFileStorage, string hostName)
        {
            try
            {
                var settings = new НастройкиDAO(null, keyValueFileStorage);

                WebRequest.DefaultWebProxy = settings.ProxySettings.ToWebProxy(new[] { hostName });
            }
            catch (UriFormatException)
            {
                ExceptionDialog.ShowWarning("Проверка обновления",
                    @"Адрес прокси задан неверно. Программа не может проверить обновление."
                    + Environment.NewLine + Environment.NewLine +
                    @"Зайдите в настройки и исправьте значение поля 'Адрес' или отключите галочку 'Для соединения с Интернет используется прокси'.");
            }
        }


        /// <summary>
        /// Polls the server until it is ready or the user gives up. The first failure silently
        /// tries to start the local service and polls again. Later failures show a Retry/Cancel
        /// box: Retry starts the service again and loops, Cancel returns false. An Error or
        /// DataBaseVersionNotMatch state shows a terminating dialog and returns false.
        /// </summary>
        private static bool WaitingForTheServer(IServerStateService serverStateService,
            out ServerStateInfo serverState)
        {
            serverState = null;
            SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.UpdateLoadState,
                new StartProgramLoadState()
                {
                    Phase = StartProgramLoadPhase.ПроверкаСоединенияССервером,
                });
            // triedToStart limits the silent start attempt to the first failure.
            // connectionFailureSent makes sure the failure statistic is sent only once per wait.
            bool triedToStart = false;
            bool connectionFailureSent = false;
            for (;;)
            {
                try
                {
                    serverState = WaitServer(serverStateService);
                    SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.UpdateLoadState,
                        new StartProgramLoadState()
                        {
                            Phase = StartProgramLoadPhase.ОжиданиеЗапускаСервера,
                        });
                    // serverState here is the first state that is neither Instantiated nor
                    // LoadingData, because WaitServer only returns then.
                    if (serverState.ServiceState == ServiceState.Error)
                    {
                        var ex = serverState.Exception;
                        StatisticsExceptionCollector.OnExceptionOccured(
                            new ExceptionInfo(ex), "Server Error");
                        ExceptionDialog.ShowError(
                            "Ошибка подключения к серверу",
                            ex.With(x => x.Message),
                            ex.With(x => x.StackTrace),
                            null,
                            ExceptionDialogExtraButtons.Terminate,
                            ExceptionDialogIcon.Error,
                            null,
                            true);
                        return false;
                    }

                    if (serverState.ServiceState == ServiceState.DataBaseVersionNotMatch)
                    {
                        ExceptionDialog.ShowError(
                            "Ошибка подключения к серверу",
                            "Версия базы данных не соответствует требуемой",
                            $"Найдена версия: {serverState.DBVersion}",
                            null,
                            ExceptionDialogExtraButtons.Terminate,
                            ExceptionDialogIcon.Error,
                            null,
                            true);
                        return false;
                    }
                }
                catch (Exception e)
                {
                    if (!triedToStart)
                    {
                        triedToStart = true;
                        // пробуем запустить сервис
                        TryStartService();
                        continue;
                    }

                    if (!connectionFailureSent)
                    {
                        connectionFailureSent = true;
                        SendConnectionFailureStat(e, "WaitingForTheServer");
                    }

                    var result = XtraMessageBox.Show(
                        "При подключении к серверу " + $"{ApplicationsConstants.ServerConnectonSetting.ServiceUrl}" +
                        " произошла ошибка, возможные причины:\r\n" +
                        "- выключили или перезапустили компьютер, на котором установлен сервер;\r\n" +
                        "- неполадки с сетью.\r\n" +
                        "Повторите запрос через некоторое время.\r\n" +
                        "Если ошибка повторяется, обратитесь в службу техподдержки по телефону 8 (800) 000 00 00",
                        "Ошибка подключения к серверу",
                        MessageBoxButtons.RetryCancel,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);

                    if (result == DialogResult.Retry)
                    {
                        TryStartService();
                        continue;
                    }

                    return false;
                }

                // Reached only when no exception occurred and the state is neither Error nor
                // DataBaseVersionNotMatch, so every other state counts as ready.
                break;
            }

            return true;
        }

        /// <summary>
        /// Records in a JSON object whether this machine is the server and whether the start
        /// attempt succeeded. An exception is folded into Success=false with its message, so this
        /// method does not throw from the start attempt.
        /// </summary>
        private static bool TryStartService()
        {
            dynamic response = new JObject();
            response.ImServer = ApplicationsConstants.ServerConnectonSetting.IAmServer;
            try
            {
                response.Success = WinServiceUtils.TryStartService("Mirivex CostsService", new WinServiceUtils.ServiceStarterParameters(2, 30, 10, 20),
                    new DummyLogger());
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.FailMessage = ex.Message;
            }

            // Serialized without indentation, for example
            // {"ImServer":true,"Success":false,"FailMessage":"..."}.
            Statistics.Event("Info", "StartService",
                ((string)response.ToString(Formatting.None)));

            // The dynamic JValue is converted to bool on return.
            return response.Success;
        }

        /// <summary>
        /// Timeouts, including subclasses of ConnectionTimeoutException, are counted as a
        /// connection-failure event. Any other exception goes to the exception collector.
        /// </summary>
        private static void SendConnectionFailureStat(Exception ex, string details)
        {
            if (ex is ConnectionTimeoutException)
            {
                Statistics.Event(Costs.Statistic.Статистика.StatisticActions.UserOperationFailure.AppServerConnection,
                    details);
            }
            else
            {
                StatisticsExceptionCollector.OnExceptionOccured(
                    new ExceptionInfo(ex), "Connection Failure");
            }
            return;
        }


        /// <summary>
        /// Empties the temporary installer folder, lets AutoUpdater compare the server commit with
        /// this build's GitVersion, and when an update is needed prepares it and starts the
        /// installer. It returns true only after StartInstaller has returned without throwing.
        /// </summary>
        private static bool TryAutoUpdate(ILog log, IClientInstallerService clientInstallerService, string serverCommit
        )
        {
            var tmpExeDir = ApplicationsConstants.CostsPaths.TmpExeDir(Application.ProductName);

            if (Directory.Exists(tmpExeDir))
            {
                // The folder is cleared on every start, before the update check, so files from an
                // earlier run are removed even when no update follows.
                FileSystemUtils.ClearDirectory(new DirectoryInfo(tmpExeDir));
            }

            SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.UpdateLoadState,
                new StartProgramLoadState()
                {
                    Phase = StartProgramLoadPhase.ПроверкаОбновленияПрограммы
                });
            var linux = false;
            log.Debug("AutoUpdater linux={0}", linux);
            var autoUpdater = new AutoUpdater(clientInstallerService, serverCommit,
                ApplicationsConstants.CostsApp.GitVersion, linux, log);
            
            
            // No update needed means startup continues without a further splash phase change.
            if (!autoUpdater.NeedUpdate()) return false;

            SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.UpdateLoadState,
                new StartProgramLoadState()
                {
                    Phase = StartProgramLoadPhase.УстановкаОбновленияПрограммы
                });
            // PrepareUpdate runs on a thread-pool thread while this thread blocks on Wait until it
            // finishes.
            var prepareUpdateTask = Task.Run(() => { autoUpdater.PrepareUpdate(); });
            prepareUpdateTask.Wait();

            if (prepareUpdateTask.IsFaulted)
            {
                log.Error("{0}", prepareUpdateTask.Exception);

                MessageBox.Show("Не удалось обновить клиент", "Ошибка обновления", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            // An installer start failure is logged and reported, and false is returned, so the
            // client goes on with the current version.
            try
            {
                autoUpdater.StartInstaller();
            }
            catch (Exception e)
            {
                log.Error("autoUpdater.StartInstaller:{0}", e);

                MessageBox.Show("Не удалось обновить клиент", "Ошибка обновления", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true straight away when the server allows the run. Otherwise it shows a dialog
        /// chosen by the error type. Only the license request case reads the license again, so
        /// every other case returns the original AllowedRun, which is false.
        /// </summary>
        private static bool CheckLicense(IUnityContainer viewContainer, ServiceFactory serviceFactory,
            string sessionId)
        {
            SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.UpdateLoadState,
                new StartProgramLoadState()
                {
                    Phase = StartProgramLoadPhase.ПроверкаЛицензии,
                });
            var utilityService = serviceFactory.GetUtilityService();
            var licenseInfo = utilityService.GetLicenseInfo();
            if (licenseInfo.AllowedRun)
            {
                ProcessLicenseWarnings(licenseInfo, serviceFactory.GetЗаказчикService());
                return true;
            }

            switch (licenseInfo.ErrorType)
            {
                case LicenseErrorType.ЛицензияНеНайдена:
                case LicenseErrorType.ЛицензияИзЧерногоСписка:
                case LicenseErrorType.СтараяВерсия:
                case LicenseErrorType.СрокДействияИстек:
                    // For example, with an expired license, if the user completes the request
                    // dialog with OK and the server now allows the run, the re-read makes
                    // CheckLicense return true and startup continues.
                    var requestPresenter =
                        new LicenseRequestPresenter(KnownPresenters.LicenseRequest.Id,
                            viewContainer.Resolve<ILicenseRequestView>(), utilityService,
                            new MessageView());
                    var dialogResult = requestPresenter.ShowDialog();
                    if (DialogResult.OK == dialogResult)
                    {
                        licenseInfo = utilityService.GetLicenseInfo();
                    }

                    break;
                case LicenseErrorType.ДВПАбонентОтключен:
                    // Shows the error and then the connection settings dialog. licenseInfo is not
                    // read again, so false is still returned.
                    new MessageView().Error(licenseInfo.Error, "Проблемы с лицензией");
                    var параметрыПодключения = UIFactory.CreateПодключенияPresenter(serviceFactory);
                    параметрыПодключения.RunDialog();
                    break;
                case LicenseErrorType.КоличествоЗаказчиковБольшеРазрешенного:
                    new CustomersLimitBlockedForm().ShowDialog();
                    break;
                default:
                    new MessageView().Error(licenseInfo.Error, "Проблемы с лицензией");
                    break;
            }

            return licenseInfo.AllowedRun;
        }

        /// <summary>
        /// Does nothing when there is no warning. The statistic is sent only when the license
        /// carries an ИНН. The customer-limit warning lists every customer outside the allowed
        /// list, together with the ru-RU short date by which they must be removed.
        /// </summary>
        private static void ProcessLicenseWarnings(LicenseInfo licenseInfo, IЗаказчикService заказчикиService)
        {
            if (licenseInfo.Warning == null)
                return;
            if (licenseInfo.License != null && licenseInfo.License.ИНН != null)
            {
                Statistics.Event("Info", "LicenseExceeded", licenseInfo.Warning);
            }

            if (licenseInfo.LicenseWarningType ==
                LicenseWarningType.КоличествоЗаказчиковБольшеРазрешенного)
            {
                new CustomersLimitWarningForm
                {
                    // Each customer becomes a block such as "name\r\nИНН: ... КПП: ...", and
                    // blocks are separated by a blank line.
                    CustomersText = string.Join("\r\n\r\n",
                        GetЗапрещенныеЗаказчики(licenseInfo.License, заказчикиService)
                            .Select(x => x.Наименование + "\r\nИНН: " + x.ИНН + " КПП: " + x.КПП)),
                    DescriptionLabelText =
                        string.Format(
                            @"Для продолжения работы необходимо  до <b>{0:d}</b> удалить из программы информацию о следующих заказчиках:",
                            licenseInfo.License
                                .ДатаБлокировкиВСлучаеНарушенияОграниченияПоРазрешеннымЗаказчикам)
                }.ShowDialog();
            }
        }

        /// <summary>
        /// Returns the customers whose ИНН/КПП pair is not in the license's allowed list. A null or
        /// empty customer list, a null license or a null allowed list all give an empty list. For
        /// example, with three customers and two of their pairs allowed, one customer is returned.
        /// </summary>
        private static List<Заказчик> GetЗапрещенныеЗаказчики(License license,
            IЗаказчикService заказчикиService)
        {
            var allЗаказчики = заказчикиService.GetAll();

            if (allЗаказчики == null || allЗаказчики.Count == 0)
                return new List<Заказчик>();

            var result = new List<Заказчик>();

            foreach (var заказчик in allЗаказчики)
            {
                var разрешенныеЗаказчики = license?.СписокРазрешенныхЗаказчиков;
                if (разрешенныеЗаказчики == null)
                    return new List<Заказчик>();

                if (!разрешенныеЗаказчики.ContainsInnKppPair(заказчик.ИНН, заказчик.КПП))
                {
                    result.Add(заказчик);
                }
            }

            return result;
        }

        /// <summary>
        /// Polls once a second while the server is Instantiated or LoadingData, with no time limit.
        /// DoEvents keeps this thread's messages pumped between polls. Exceptions from
        /// GetServerState propagate to WaitingForTheServer.
        /// </summary>
        private static ServerStateInfo WaitServer(IServerStateService serverStateService)
        {
            var serverState = serverStateService.GetServerState();
            while (serverState.ServiceState == ServiceState.Instantiated ||
                   serverState.ServiceState == ServiceState.LoadingData)
            {
                SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.UpdateLoadState,
                    new StartProgramLoadState()
                    {
                        Phase = serverState.ServiceState == ServiceState.LoadingData
                            ? StartProgramLoadPhase.ЗагрузкаДанныхСервером
                            : StartProgramLoadPhase.ЗапускПлагинов,
                        PhasePercent = serverState.ServiceState == ServiceState.Instantiated
                            ? serverState.StateProgressPercent
                            : 0
                    });
                Thread.Sleep(1000);
                Application.DoEvents();
                serverState = serverStateService.GetServerState();
            }

            return serverState;
        }

        /// <summary>
        /// The WebException check comes first. Any exception with a WebException in its
        /// InnerException chain gets the network dialog, even a SecurityException wrapping one. The
        /// SecurityException, RestrictedByLicenseException and EisSchemeVersionException branches
        /// are not sent to the exception collector.
        /// </summary>
        private static void ShowUnhandledException(Exception ex)
        {
            var webException = FindWebException(ex);
            if (webException != null)
            {
                string additionalInfo = GetWebExceptionErrorsDescription(webException);
                StatisticsExceptionCollector.OnExceptionOccured("Unhandled Exception", ex);
                ExceptionDialog.ShowError("Ошибка", additionalInfo, ex.ToString(), null,
                    ExceptionDialogExtraButtons.TerminateOrContinue, ExceptionDialogIcon.Error, null, false);
                return;
            }

            if (ex is SecurityException || ex is RestrictedByLicenseException)
            {
                ExceptionDialog.ShowWarning("Недопустимая операция", ex.Message, null, null,
                    ExceptionDialogExtraButtons.Continue, ExceptionDialogIcon.Warning, null, false);
            }
            else if (ex is EisSchemeVersionException)
            {
                ExceptionDialog.ShowError("Не поддерживается в данной версии", ex.Message);
            }
            else
            {
                StatisticsExceptionCollector.OnExceptionOccured("Unhandled Exception", ex);
                ExceptionDialog.ShowError("Ошибка",
                    "Произошла ошибка в работе программы. Вы можете продолжить работу. Если ошибка повторяется, обратитесь к разработчикам.\r\n" +
                    ex.Message, ex.ToString(), null,
                    ExceptionDialogExtraButtons.TerminateOrContinue, ExceptionDialogIcon.Error, null, false);
            }
        }

        /// <summary>
        /// Builds a heading with the status, then cause lines for that status. A status with no
        /// case, such as Success, yields only the heading. For example, ConnectFailure gives the
        /// heading plus two lines.
        /// </summary>
        private static string GetWebExceptionErrorsDescription(WebException webException)
        {
            var sb = new StringBuilder();
            sb.AppendLine($"Доступ к серверу потерян, возможные причины ({webException.Status}):");

            switch (webException.Status)
            {
                case WebExceptionStatus.NameResolutionFailure:
                    sb.AppendLine("- неверно задано имя сервера");
                    sb.AppendLine("- сервер выключен");
                    break;
                case WebExceptionStatus.ConnectFailure:
                    sb.AppendLine("- выключили или перезапустили компьютер на котором установлен сервер");
                    sb.AppendLine("- неполадки с сетью");
                    break;
                case WebExceptionStatus.ReceiveFailure:
                case WebExceptionStatus.SendFailure:
                case WebExceptionStatus.PipelineFailure:
                case WebExceptionStatus.Timeout:
                    sb.AppendLine("- неполадки с сетью");
                    break;
                case WebExceptionStatus.ProtocolError:
                    sb.AppendLine("- ошибка в работе приложения, пожалуйста, обратитесь в службу поддержки");
                    break;
                case WebExceptionStatus.ConnectionClosed:
                    sb.AppendLine(
                        "- соединение с сервером блокируется сторонними программами (например: Firewall, антивирус и т.п.)");
                    break;
                case WebExceptionStatus.ServerProtocolViolation:
                    sb.AppendLine("- ошибка в работе приложения, пожалуйста, обратитесь в службу поддержки");
                    sb.AppendLine(
                        "- соединение с сервером блокируется сторонними программами (например: Firewall, антивирус и т.п.)");
                    break;
                case WebExceptionStatus.ProxyNameResolutionFailure:
                    sb.AppendLine("- служба разрешения имен не может распознать имя узла прокси-сервера.");
                    break;
                case WebExceptionStatus.RequestProhibitedByProxy:
                    sb.AppendLine("- запрос не разрешен прокси-сервером");
                    break;
                case WebExceptionStatus.RequestCanceled:
                case WebExceptionStatus.TrustFailure:
                case WebExceptionStatus.SecureChannelFailure:
                case WebExceptionStatus.KeepAliveFailure:
                case WebExceptionStatus.Pending:
                case WebExceptionStatus.UnknownError:
                case WebExceptionStatus.MessageLengthLimitExceeded:
                case WebExceptionStatus.CacheEntryNotFound:
                case WebExceptionStatus.RequestProhibitedByCachePolicy:
                    sb.AppendLine(
                        "- возникла непредвиденная ошибка при работе с сервером, пожалуйста, обратитесь в службу поддержки");
                    break;
            }

            return sb.ToString();
        }


        /// <summary>
        /// Walks only the InnerException chain and returns the first WebException found, or null at
        /// the end of the chain.
        /// </summary>
        private static WebException FindWebException(Exception exception)
        {
            if (exception == null)
            {
                return null;
            }

            if (exception is WebException)
            {
                return (WebException)exception;
            }

            return FindWebException(exception.InnerException);
        }

        /// <summary>
        /// CefSettings extended with two values that the caller's JSON can set: CliArgs, extra
        /// Chromium switches copied over by Load, and IgnoreProxySettings. The constructor's
        /// defaults apply first, and values from the JSON override them.
        /// </summary>
        private class AppCefSettings : CefSettings
        {
            public Dictionary<string, string> CliArgs { get; set; } = new Dictionary<string, string>();
            public bool IgnoreProxySettings { get; set; } = false;


            public AppCefSettings()
            {
                PersistSessionCookies = true;
                PersistUserPreferences = true;
                AcceptLanguageList = "ru";
                Locale = "ru";
                // The cache lives in a fixed CostsCef folder under the user's temp path, so
                // cookies and preferences persist between runs.
                CachePath = Path.Combine(Path.GetTempPath(), "CostsCef");
                
                // CefSharp extension that adds the switches disabling GPU acceleration.
                this.DisableGpuAcceleration();
            }

            /// <summary>
            /// Copies each CliArgs entry into CefCommandLineArgs and then sets CliArgs to null. A
            /// second call would throw on the null dictionary, and the settings logged afterwards
            /// show CliArgs as null.
            /// </summary>
            public void Load()
            {
                foreach (var arg in CliArgs)
                {
                    CefCommandLineArgs.Add(arg.Key, arg.Value);
                }
                CliArgs = null;
            }
        }
    }
}
