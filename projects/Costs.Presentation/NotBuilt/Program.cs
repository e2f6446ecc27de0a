/*
 * Starts the desktop client. Start holds a named mutex, initializes the embedded Chromium runtime
 * through InitCef, then runs InitAndRun, and shuts Chromium down however that ends; exceptions
 * that escape go to ShowUnhandledException. InitAndRun runs a fixed sequence: logging and global
 * exception handlers, local settings, session id and service factory, statistics and global
 * providers, splash screen, waiting for the application server, auto-update, optional login, skins
 * and settings, license check, and finally the main form and its presenter. A failing stage ends
 * startup by returning early, so each later stage can assume the earlier ones succeeded. Progress
 * is reported by sending phase commands through SplashScreenManager.Default, which is null-checked
 * at every use.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ApplicationsConstants;
using CefSharp;
using CefSharp.WinForms;
using Costs.ClientApi;
using Costs.ClientApi.Core;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Controls;
using Costs.Domain.Interfaces;
using Costs.Eis.Scheme;
using Costs.GlobalValuesProviders;
using Costs.Infrastructure;
using Costs.Infrastructure.Настройки;
using Costs.KeyValueLib;
using Costs.Licensing;
using Costs.Presentation.Forms.MainForm;
using Costs.Presentation.Presenters;
using Costs.Presentation.Rebranding;
using Costs.Presentation.Rebranding.SplashScreen;
using Costs.Presentation.Rebranding.View;
using Costs.Presentation.Skins;
using Costs.Presentation.View;
using Costs.Presentation.Отчеты;
using Costs.ServiceControl;
using Costs.Statistic;
using Costs.Statistic.Статистика;
using Costs.Tools;
using Costs.Tools.Core;
using Costs.Настройки;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Helpers;
using Mirivex.WindowsNative;
using Unity;
using Dom = Costs.Domain;

namespace Costs.Presentation
{
    public static class Program
    {
        /// <summary>
        /// CefSettings subclass that Json.NET can fill from the settings string. It buffers extra
        /// Chromium command-line switches in CliArgs until Load copies them into
        /// CefCommandLineArgs.
        /// </summary>
        private class AppCefSettings : CefSettings
        {
            /// <summary>
            /// Switches collected here, from JSON or from the proxy logic in InitCef, reach
            /// Chromium only once Load has run.
            /// </summary>
            public Dictionary<string, string> CliArgs { get; set; } = new Dictionary<string, string>();

            /// <summary>
            /// Json.NET runs this parameterless constructor before assigning the properties found
            /// in the JSON, so these values are defaults that the JSON can override.
            /// </summary>
            public AppCefSettings()
            {
                PersistSessionCookies = true;

                PersistUserPreferences = true;
                AcceptLanguageList = "ru";
                Locale = "ru";

                // Persisted cookies and user preferences are stored under this folder in the
                // user's temp directory.
                CachePath = Path.Combine(Path.GetTempPath(), "CostsCef");

                // Chromium renders without GPU acceleration, whatever the JSON contains, because
                // this runs in the constructor.
                DisableGpuAcceleration();
            }

            /// <summary>
            /// Read by InitCef. When true, the stored proxy settings are not turned into Chromium
            /// switches.
            /// </summary>
            public bool IgnoreProxySettings { get; set; }

            /// <summary>
            /// Must run after every CliArgs entry has been added and before the settings go to
            /// Cef.Initialize. It runs only once, because CliArgs is null afterwards and a second
            /// loop would fail.
            /// </summary>
            public void Load()
            {
                foreach (KeyValuePair<string, string> cli in CliArgs)
                {
                    CefCommandLineArgs.Add(cli.Key, cli.Value);
                }

                CliArgs = null;
            }
        }

        /// <summary>
        /// Set at the end of InitAndRun. The static field keeps the presenter referenced for the
        /// rest of the process.
        /// </summary>
        private static MainFormPresenter mainFormPresenter;

        /// <summary>
        /// Assigned in InitAndRun after the login step, with a one-hour interval. It is public, so
        /// other code can reach it through Program.
        /// </summary>
        public static SessionStatisticsSender sessionStatisticsSender;

        public static void Start(string cefSettings, bool enableCefLogging, string cefLogSeverity)
        {
            bool createdNew;
            // The mutex is created without taking ownership. The using block keeps it alive until
            // after Cef.Shutdown in the finally block.
            using (new Mutex(false, "EconomExpertContracts", out createdNew))
            {
                try
                {
                    var logger = LogManager.GetCurrentClassLogger();
                    logger.Info("Built for {0}", "Windows");
                    // InitCef catches its own exceptions, so a browser failure only logs and
                    // InitAndRun still runs.
                    InitCef(cefSettings, enableCefLogging, cefLogSeverity);
                    InitAndRun();
                }
                catch (Exception ex)
                {
                    // The dialog call is guarded so that an error while showing it cannot skip the
                    // Chromium shutdown below.
                    try
                    {
                        ShowUnhandledException(ex);
                    }
                    catch
                    {
                        // ignored
                    }
                }
                finally
                {
                    // Runs on every exit path, including the early returns inside InitAndRun. It
                    // is guarded because Chromium may never have been initialized if InitCef
                    // failed.
                    try
                    {
                        Cef.Shutdown();
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
        }

        /// <summary>
        /// Kept out of line, so the CefSharp types referenced here are loaded only when InitCef
        /// itself is compiled and called, not when Start is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitCef(string cefSettings, bool enableCefLogging, string cefLogSeverity)
        {
            var logger = LogManager.GetCurrentClassLogger();

            // Renders the file name of the NLog file target called "file" with an empty event.
            // With no configuration or no such target the result is null, logFolderPath becomes
            // null too, and Chromium file logging is skipped below.
            string logFilePath = LogManager.Configuration
                        ?.AllTargets
                        .OfType<NLog.Targets.FileTarget>()
                        .FirstOrDefault(x => x.Name == "file")
                        ?.FileName
                        .Render(LogEventInfo.CreateNullEvent());
            logger.Info("logger path={0}", logFilePath);

            string logFolderPath = Path.GetDirectoryName(logFilePath);

            try
            {
                // Both the CefSharp AnyCPU resolver and the handler below are registered before
                // LoadCefSharpCoreRuntimeAnyCpu, so the runtime assembly can be found when that
                // call needs it.
                CefRuntime.SubscribeAnyCpuAssemblyResolver(null);

                string basePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
                {
                    // Only requests for CefSharp.Core.Runtime are handled. Returning null lets
                    // other resolvers or default probing deal with every other assembly.
                    if (!args.Name.StartsWith("CefSharp.Core.Runtime"))
                        return null;

                    logger.Info("resolving assembly CefSharp.Core.Runtime");
                    // Keeps only the simple name. For example, "CefSharp.Core.Runtime, Version=…,
                    // Culture=neutral" becomes "CefSharp.Core.Runtime.dll".
                    string assemblyName = args.Name.Split(new[] { ',' }, 2)[0] + ".dll";

                    string assemblyPath1 = Path.Combine(basePath, assemblyName);
                    if (File.Exists(assemblyPath1))
                        Assembly.LoadFile(assemblyPath1);

                    // The architecture subfolder is chosen from the process bitness, for example
                    // basePath\x64\CefSharp.Core.Runtime.dll in a 64-bit process. Only an assembly
                    // loaded from this path is returned.
                    string assemblyPath2 = Path.Combine(basePath, Environment.Is64BitProcess ? "x64" : "x86", assemblyName);
                    if (File.Exists(assemblyPath2))
                    {
                        Assembly asm = Assembly.LoadFile(assemblyPath2);
                        logger.Info("resolving assembly CefSharp.Core.Runtime succeeded");
                        return asm;
                    }

                    logger.Error("resolving assembly CefSharp.Core.Runtime failed");
                    return null;
                };

                CefRuntime.LoadCefSharpCoreRuntimeAnyCpu();

                // A null or empty settings string, or JSON that deserializes to null, falls back
                // to a default AppCefSettings.
                AppCefSettings cefSettingsFromSettings = null;
                if (!string.IsNullOrEmpty(cefSettings))
                    cefSettingsFromSettings = JsonConvert.DeserializeObject<AppCefSettings>(cefSettings);
                cefSettingsFromSettings ??= new AppCefSettings();
                // The stored proxy settings decide between three outcomes: a proxy-server switch,
                // a no-proxy-server switch, or no switch at all when parsing fails or
                // authorization is required.
                if (!cefSettingsFromSettings.IgnoreProxySettings)
                {
                    var keyValueStorage = GetKeyValueFileStorage();
                    if (ProxySettings.TryParse(keyValueStorage.LoadValue("ProxySettings"), out var proxySettings))
                    {
                        if (!proxySettings.IsEmpty())
                        {
                            if (proxySettings.NeedAuthorization)
                            {
                                // An authenticated proxy is only logged, and no proxy switch is
                                // added for Chromium.
                                logger.Error("CEF: Proxy with auth not supported");
                            }
                            else
                            {
                                // Host and port are joined with a colon, so Url "proxy.local" and
                                // Port 3128 give "proxy.local:3128".
                                string proxyServer = $"{proxySettings.Url}:{proxySettings.Port}";
                                logger.Info("CEF: Set proxy {0}", proxyServer);
                                cefSettingsFromSettings.CliArgs.Add("proxy-server", proxyServer);
                            }
                        }
                        else
                        {
                            logger.Info("CEF: Proxy is empty");
                            // The switch has an empty value. Its presence alone makes Chromium
                            // connect directly.
                            cefSettingsFromSettings.CliArgs.Add("no-proxy-server", "");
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
                // Added straight to CefCommandLineArgs rather than through CliArgs. It turns off
                // the Chromium feature that hides local IP addresses behind mDNS names in WebRTC.
                cefSettingsFromSettings.CefCommandLineArgs.Add("disable-features", "WebRtcHideLocalIpsWithMdns");
                cefSettingsFromSettings.Load();

                // A Chromium log file is set only when logging is enabled, the NLog folder is
                // known, and the JSON did not already give a LogFile. The folder is created on
                // demand.
                if (!string.IsNullOrEmpty(logFolderPath)
                    && string.IsNullOrEmpty(cefSettingsFromSettings.LogFile)
                    && enableCefLogging)
                {
                    if (!Directory.Exists(logFolderPath))
                        Directory.CreateDirectory(logFolderPath);
                    cefSettingsFromSettings.LogFile = Path.Combine(logFolderPath, "cef.log");
                    // Parsed case-insensitively, so "warning" gives LogSeverity.Warning. An
                    // unparsable value leaves the severity at its current setting.
                    if (Enum.TryParse(cefLogSeverity, true, out LogSeverity logSeverity))
                        cefSettingsFromSettings.LogSeverity = logSeverity;
                }

                logger.Info("CEF: settings {@c}", cefSettingsFromSettings);
                logger.Info("CEF: CefCommit: {0}, Cef: {1}, CefSharp: {2}, Chromium: {3}",
                    Cef.CefCommitHash, Cef.CefVersion, Cef.CefSharpVersion, Cef.ChromiumVersion);

                // Any exception from this or the earlier steps is logged below and swallowed. The
                // program then runs without a working embedded browser.
                Cef.Initialize(cefSettingsFromSettings, performDependencyCheck: true, browserProcessHandler: null);
            }
            catch (Exception ex)
            {
                logger.Error("Ошибка инициализации браузера. Некоторые функции программы будут недоступны\r\n{0}", ex.ToString());
            }
        }

        /// <summary>
        /// The rebranding factory applies its look and feel and registers its view types in a new
        /// container. InitAndRun reads the splash screen type from that container, and CheckLicense
        /// resolves the license request view from it.
        /// </summary>
        private static IUnityContainer InitRebrandingFactory()
        {
            var rebrandingFactory = RebrandingConfiguration.GetRebrandingFactory();
            rebrandingFactory.ApplyLookAndFeel();
            var container = new UnityContainer();
            rebrandingFactory.CustomizationView(container);
            return container;
        }

        private static SecureKeyValueFileStorage GetKeyValueFileStorage()
        {
            // Each call creates a new storage object over the same settings.cfg in the config
            // folder. InitCef and InitAndRun each build their own.
            return new SecureKeyValueFileStorage(Path.Combine(CostsPaths.AppDataConfigPath, "settings.cfg"));
        }

        /// <summary>
        /// Инициализация клиента для подключения к серверу.
        /// </summary>
        private static void InitAndRun()
        {
            var log = CreateLogger();
            log.Info("Эконом-Эксперт " + CostsDefines.OfferVersion + "+" + CostsDefines.CommitHash);
            string env = new EnvironmentStamp().AsJson();
            log.Info("Env: {0}", env);
            log.Info("Application server URL: {0}", ServerConnectonSetting.ServiceUrl);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // UI-thread exceptions are logged with the commit, an ISO 8601 timestamp and the
            // session id ("-" before a session exists), then shown. If showing fails, that second
            // error is only logged, so the handler never throws.
            Application.ThreadException += (sender, e) =>
            {
                try
                {
                    Mirivex.Clr.ILog l = CreateLogger();
                    string otherInformation = "\r\ncommit:" + CostsDefines.CommitHash + " time:" + DateTime.Now.ToString("O") + " session:" + (GlobalFormObjects.SessionId ?? "-");
                    l.Error("Application.ThreadException {0}\r\n{1}", e.Exception, otherInformation);
                    ShowUnhandledException(e.Exception);
                }
                catch (Exception z)
                {
                    CreateLogger().Error("Application.ThreadException ShowUnhandledException {0}", z);
                }
            };
            // Exceptions on other threads are only logged; no dialog is shown.
            AppDomain.CurrentDomain.UnhandledException += (sender, args) =>
            {
                try
                {
                    var e = (Exception)args.ExceptionObject;
                    CreateLogger().Error("AppDomain.CurrentDomain.UnhandledException {0}", e);
                }
                catch (Exception z)
                {
                    CreateLogger().Error("AppDomain.CurrentDomain.UnhandledException ShowUnhandledException {0}", z);
                }
            };
            // Unobserved task exceptions are marked observed and dropped without logging.
            TaskScheduler.UnobservedTaskException += (sender, args) => { args.SetObserved(); };
            // Sends UI-thread exceptions to the ThreadException handler above. It has to be set
            // before any form is created.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            //горячие клавиши без следующих строк работают неправильно в английской раскладке клавиатуры
            var currentCulture = new CultureInfo("ru-RU", false);
            Thread.CurrentThread.CurrentCulture = currentCulture;
            Thread.CurrentThread.CurrentUICulture = currentCulture;

            var keyValueFileStorage = GetKeyValueFileStorage();

            // Client settings live in a separate client-settings.cfg and use the plain
            // KeyValueFileStorage type. They are published through GlobalFormObjects and later
            // passed to MainFormPresenter.
            var clientSettingsStorage = new KeyValueFileStorage(
                Path.Combine(CostsPaths.AppDataConfigPath, "client-settings.cfg"));
            GlobalFormObjects.ClientSettings = new ClientSettings(clientSettingsStorage);

            // The "N" format gives 32 hex digits, of which the first 16 are kept. The same id goes
            // to the log, ServiceFactory, ConnectionsManager and GlobalFormObjects.
            var sessionId = Guid.NewGuid().ToString("N").Substring(0, 16);
            GlobalFormObjects.SessionId = sessionId;
            log.Info("sessionId={0}", sessionId);
            var serviceFactory = new ServiceFactory(sessionId, log);
            // Runs before the first server request. The proxy is built for the application server
            // host and, when one results, becomes WebRequest.DefaultWebProxy.
            TrySetDefaultProxy(keyValueFileStorage, ServerConnectonSetting.ServiceUrl.Host);

            PathManager.Instance.ConfigDirPath = CostsPaths.AppDataConfigPath;

            // A fresh GUID in "N" format is passed as the candidate client id. The returned value
            // is what statistics use from then on.
            var clientId = StatisticsSettings.GetOrCreateClientId(Guid.NewGuid().ToString("N"));
            log.Info("clientId={0}", clientId);
            CostsStatisticsInitializer.Init(new ClientStatisticCollector(clientId, new NLogLogger("stat"), serviceFactory.GetStatisticsService()));

            // The global providers are initialized from server-backed services before any form can
            // use them.
            GlobalИннProvider.GetInstance().Init(serviceFactory.GetKeyValueStorage());
            GlobalLicenseInfoProvider.GetInstance().Init(serviceFactory.GetUtilityService());
            GlobalKeyValueStorageProvider.GetInstance().Init(serviceFactory.GetKeyValueStorage());

            var container = InitRebrandingFactory();
            // Finds the type the rebranding container maps SplashScreen to. First throws if
            // nothing is registered, and that exception leaves InitAndRun and reaches the handler
            // in Start.
            var splashScreenView = container.Registrations.ToList().First(x => x.RegisteredType == typeof(SplashScreen)).MappedToType;
            SplashScreenManager.ShowForm(splashScreenView, true, false);
            // If the server cannot be reached or reports an unusable state, startup stops here
            // without a main form, and Start then shuts Chromium down.
            if (!WaitingForTheServer(serviceFactory.GetServerStateService(), out ServerStateInfo serverState))
            {
                log.Error("Не удалось подключиться к серверу приложений. Завершение программы");
                return;
            }

            log.Info("Подключение к серверу приложений выполнено. Версия сервера: " + serverState.Version);

            try
            {
                // True means the installer has been started, so this process returns and ends. A
                // failed update shows a message and startup continues with the current build.
                if (TryAutoUpdate(log, serviceFactory.GetClientInstallerService(), serverState.CommitHash))
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                log.Error("Не удалось обновить клиент {0}", ex);
                MessageBox.Show("Не удалось обновить клиент", "Ошибка обновления", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try
            {
                // When login is required, the splash closes so the login dialog can be seen. A
                // null token means no token was obtained and startup stops. Any exception in this
                // block is shown as a database access error and also stops startup.
                if (serviceFactory.GetUtilityService().RequiredAuthorization())
                {
                    log.Info("Требуется авторизация пользователя");
                    SplashScreenManager.CloseForm(false);
                    var userToken = GetUserCredentials(serviceFactory.GetTokenService(new AESCryptoServiceProvider()), keyValueFileStorage);
                    if (userToken == null)
                    {
                        log.Error("Не найден токен");
                        return;
                    }

                    // The token is stored on the factory before any further service is requested
                    // from it. The splash is then shown again with the user-authorization phase.
                    serviceFactory.AuthToken = userToken;
                    SplashScreenManager.ShowForm(splashScreenView, true, false);
                    SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.UpdateLoadState, new StartProgramLoadState
                    {
                        Phase = StartProgramLoadPhase.АвторизацияПользователя
                    });
                }
            }
            catch (Exception ex)
            {
                log.Error("При обращении к базе данных возникла ошибка {0}", ex);
                SplashScreenManager.CloseForm(false);
                XtraMessageBox.Show($"При обращении к базе данных возникла ошибка. Возможные причины:\r\n" +
                                    "- неверные настройки подключения к базе данных;\r\n" +
                                    "- отключена служба базы данных на сервере;\r\n" +
                                    "- неполадки с сетью.\r\n" +
                                    "Повторите запрос через некоторое время.\r\n" +
                                    "Если ошибка повторяется, обратитесь в службу техподдержки по телефону 8 (800) 555 00 00",
                    "Ошибка при обращении к базе данных", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            // Работаем, авторизовались

            IConnectionsRemoteService iconnectionsRemoteManager = serviceFactory.GetConnectionsRemoteService();
            // The connections manager uses the session id and is disposed when the application
            // exits.
            var connectionsManager = new ConnectionsManager(iconnectionsRemoteManager, sessionId);
            Application.ApplicationExit += (s, a) => { connectionsManager.Dispose(); };

            IKeyValueStorage iKeyValueStorage = serviceFactory.GetKeyValueStorage();
            // The settings DAO combines server-side storage with the local settings file. The
            // chosen skin is applied now and written back on exit.
            var настройкиDao = new НастройкиDAO(iKeyValueStorage, keyValueFileStorage);
            MirivexSkinManager.SetupSkins(настройкиDao);
            Application.ApplicationExit += (s, e) => MirivexSkinManager.SaveChoosenSkin(настройкиDao);

            // Created only for what its constructor does; the instance is not kept.
            new НастройкиИзРеестра();

            Costs.Statistic.Statistics.Event("Application start", "Starting");
            var environmentStamp = new EnvironmentStamp();
            (environmentStamp.IsServerOS, environmentStamp.IsWorkstationOS) = EnvironmentProbe.GetOsProductType();
            EnvironmentStamp.SendStatistics("EEClient", log, environmentStamp);
            sessionStatisticsSender = new SessionStatisticsSender(serviceFactory.GetConnectionsRemoteService(), TimeSpan.FromHours(1));
            SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.UpdateLoadState, new StartProgramLoadState
            {
                Phase = StartProgramLoadPhase.ПоискОбновлений
            });

            log.Debug("Проверка лицензии");
            // A failed license check closes the splash and stops startup before the main form is
            // built.
            if (!CheckLicense(container, serviceFactory, sessionId))
            {
                SplashScreenManager.CloseForm(false);
                log.Error("Проверка лицензии провалена");
                return;
            }
            log.Debug("Лицензия ОК");
            // The license is read again after a successful check so the splash screen can show it.
            License license = serviceFactory.GetUtilityService().GetLicenseInfo().License;
            SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.ShowLicense, license);
            SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.UpdateLoadState, new StartProgramLoadState
            {
                Phase = StartProgramLoadPhase.ЗапускПрограммы
            });
            var mainForm = new MainForm();
            GlobalFormObjects.MainForm = mainForm;
            // These lambdas read GlobalFormObjects when they are invoked, not now, so they see
            // values assigned later.
            GlobalFormObjects.ReportCreatorUi = new Costs.Presentation.FormsCommonControls.ReportsUi.ReportCreatorUiAdapter(() => GlobalFormObjects.MessageViewProvider());
            AnalyticsGridGlobalObjects.Log = () => GlobalFormObjects.Log;
            AnalyticsGridGlobalObjects.ReportCreatorUi = () => GlobalFormObjects.ReportCreatorUi;
            AnalyticsGridGlobalObjects.CreateУпрощенныйОтчетGenerator = () => new УпрощенныйОтчетRemoteGeneratorService(serviceFactory.CreateУпрощенныйОтчетRemoteService());
            // When the main form's view has loaded, the splash closes after 1.5 s, which is 1500
            // ms after the cast.
            mainForm.ViewLoaded += (sender, args) =>
                SplashScreenManager.CloseForm(false, (int)TimeSpan.FromSeconds(1.5).TotalMilliseconds, mainForm, false);
            var настройкиЕис = new НастройкиЕИС(keyValueFileStorage, serviceFactory.GetЗаказчикService());
            var настройкиОценкиЛояльности = new НастройкиОценкиЛояльности(iKeyValueStorage, keyValueFileStorage, serviceFactory.GetWorkingPlaceRemoteService());
            var настройкиBackupStorageService = new НастройкиBackupStorageService(iKeyValueStorage);
            // The presenter receives every settings object, the service factory and the rebranding
            // container built above.
            mainFormPresenter = new MainFormPresenter(mainForm, настройкиDao, настройкиЕис, настройкиОценкиЛояльности, настройкиBackupStorageService, new ModuleSettings(iKeyValueStorage), GlobalFormObjects.ClientSettings, serviceFactory, container, new NLogLogger(), () => new AcceptRiskPresenter(new AcceptRiskView()), new Costs.Tools.MessageView());
            // The last startup step. When it returns, InitAndRun returns and Start shuts Chromium
            // down.
            mainFormPresenter.RunAppication();
        }

        private static ILog CreateLogger()
        {
            return new NLogLogger();
        }

        /// <summary>
        /// The last saved login pre-fills the dialog. A login is stored whenever OK is clicked,
        /// before the token service has checked it. The result is the presenter's LoadedToken, and
        /// InitAndRun treats null as a failed login.
        /// </summary>
        private static string GetUserCredentials(ITokenService tokenService, KeyValueFileStorage keyValueFileStorage)
        {
            var lastLogin = keyValueFileStorage.LoadStrValue("LastUserLogin", null);
            var view = new LoginUserView(lastLogin);
            view.OkButtonClicked += (login, password) =>
                    keyValueFileStorage.SaveKeyValue("LastUserLogin", login);

            var presentor = new LoginUserPresenter(view, tokenService);
            presentor.Run();
            return presentor.LoadedToken;
        }

        /// <summary>
        /// Builds a settings DAO with no server storage, so only the local file is read. A null
        /// proxy leaves the default proxy unchanged. Only a malformed proxy address is caught, and
        /// it shows a warning; other exceptions propagate to the caller.
        /// </summary>
        private static void TrySetDefaultProxy(KeyValueFileStorage keyValueFileStorage, string hostName)
        {
            try
            {
                var настройкиDAO = new НастройкиDAO(null, keyValueFileStorage);
                var proxy = настройкиDAO.ProxySettings.ToWebProxy(hostName);
                if (proxy != null)
                {
                    WebRequest.DefaultWebProxy = proxy;
                }
            }
            catch (UriFormatException)
            {
                ExceptionDialog.ShowWarning("Проверка обновления", $"Адрес прокси задан неверно. Программа не может проверить обновление.{Environment.NewLine}{Environment.NewLine}" +
                                                                   "Зайдите в настройки и исправьте значение поля 'Адрес' или отключите галочку 'Для соединения с Интернет используется прокси'.",
                    null, null, ExceptionDialogExtraButtons.Default, ExceptionDialogIcon.Warning, null, false);
            }
        }

        /// <summary>
        /// Ожидает пока сервер запуститься или отобразит ошибку
        /// </summary>
        /// <returns>True если удалось подключиться к серверу</returns>
        private static bool WaitingForTheServer(IServerStateService serverStateService, out ServerStateInfo serverState)
        {
            serverState = null;
            SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.UpdateLoadState, new StartProgramLoadState
            {
                Phase = StartProgramLoadPhase.ПроверкаСоединенияССервером
            });
            bool startServiceSended = false;
            bool statisticsSended = false;
            while (true)
            {
                try
                {
                    serverState = WaitServer(serverStateService);
                    SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.UpdateLoadState, new StartProgramLoadState
                    {
                        Phase = StartProgramLoadPhase.ОжиданиеЗапускаСервера
                    });
                    // A server that started with an error is reported to statistics and shown with
                    // a Terminate button, and startup is refused.
                    if (serverState.ServiceState == ServiceState.StartedWithError)
                    {
                        var ex = serverState.Exception;
                        StatisticsExceptionCollector.OnExceptionOccured(new ExceptionInfo(ex), "Server Error");
                        ExceptionDialog.ShowError("Ошибка подключения к серверу", ex.With(x => x.Message),
                            ex.With(x => x.StackTrace), null, ExceptionDialogExtraButtons.Terminate, ExceptionDialogIcon.Error, null, true);
                        return false;
                    }
                    else if (serverState.ServiceState == ServiceState.ClientOutOfDate)
                    {
                        // ClientOutOfDate is shown as a database version mismatch, including the
                        // version the server found.
                        ExceptionDialog.ShowError("Ошибка подключения к серверу", "Версия базы данных не соответствует требуемой",
                            $"Найдена версия: {serverState.DBVersion}", null, ExceptionDialogExtraButtons.Terminate, ExceptionDialogIcon.Error, null, true);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    if (!startServiceSended)
                    {
                        startServiceSended = true;
                        TryStartService();
                        continue;
                    }
                    if (!statisticsSended)
                    {
                        statisticsSended = true;
                        SendConnectionFailureStat(ex, "WaitingForTheServer");
                    }
                    var result = XtraMessageBox.Show($"При подключении к серверу {ServerConnectonSetting.ServiceUrl} произошла ошибка, возможные причины:\r\n" +
                                    "- выключили или перезапустили компьютер, на котором установлен сервер;\r\n" +
                                    "- неполадки с сетью.\r\n" +
                                    "Повторите запрос через некоторое время.\r\n" +
                                    "Если ошибка повторяется, обратитесь в службу техподдержки по телефону 8 (800) 555 00 00",
                        "Ошибка подключения к серверу", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                    if (result == DialogResult.Retry)
                    {
                        TryStartService();
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Records the attempt as a JSON statistics event with fields ImServer, Success and, on
        /// exception, FailMessage. It returns Success; an exception counts as false.
        /// </summary>
        private static bool TryStartService()
        {
            dynamic dynamicJSN = new JObject();
            dynamicJSN.ImServer = ServerConnectonSetting.IAmServer;
            try
            {
                dynamicJSN.Success = WinServiceUtils.TryStartService("Mirivex CostsService", new WinServiceUtils.ServiceStarterParameters(2, 30, 10, 20), new DummyLogger());
            }
            catch (Exception e)
            {
                dynamicJSN.Success = false;
                dynamicJSN.FailMessage = e.Message;
            }
            Costs.Statistic.Statistics.Event("Info", "StartService", ((JObject)dynamicJSN).ToString(Formatting.None));
            // The dynamic Success value is converted to bool on return.
            return dynamicJSN.Success;
        }

        /// <summary>
        /// A connection timeout is counted as a user-operation failure event. Any other exception
        /// goes to the exception collector as "Connection Failure".
        /// </summary>
        private static void SendConnectionFailureStat(Exception ex, string details)
        {
            if (ex is ConnectionTimeoutException)
            {
                Statistics.Event(StatisticActions.UserOperationFailure.AppServerConnection, details);
            }
            else
            {
                StatisticsExceptionCollector.OnExceptionOccured(new ExceptionInfo(ex), "Connection Failure");
            }
        }

        /// <summary>
        /// First removes temporary files left by an earlier update run. The updater receives the
        /// server's commit hash and this build's commit hash, with the Linux flag fixed to false.
        /// It returns false when no update is needed or preparation fails. It returns true only
        /// after StartInstaller has been called.
        /// </summary>
        private static bool TryAutoUpdate(ILog log, IClientInstallerService clientInstallerService, string serverCommit)
        {
            // удаление временных файлов оставленных процессом обновления
            var tmpDirectory = CostsPaths.TmpExeDir(Application.ProductName);
            if (Directory.Exists(tmpDirectory))
            {
                FileSystemUtils.ClearDirectory(new DirectoryInfo(tmpDirectory));
            }

            SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.UpdateLoadState, new StartProgramLoadState
            {
                Phase = StartProgramLoadPhase.ПроверкаОбновленияПрограммы
            });

            bool isLinux = false;
            log.Debug("AutoUpdater linux={0}", isLinux);

            var autoUpdater = new AutoUpdater(clientInstallerService, serverCommit, CostsDefines.CommitHash, isLinux, log);
            if (!autoUpdater.NeedUpdate())
            {
                return false;
            }

            SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.UpdateLoadState, new StartProgramLoadState
            {
                Phase = StartProgramLoadPhase.УстановкаОбновленияПрограммы
            });

            // Preparation runs on a thread-pool thread while the calling UI thread blocks in Wait
            // until it finishes.
            var task = Task.Run(() =>
            {
                autoUpdater.PrepareUpdate();
            });

            task.Wait();

            if (task.IsFaulted)
            {
                log.Error("{0}", task.Exception);
                MessageBox.Show("Не удалось обновить клиент", "Ошибка обновления", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            autoUpdater.StartInstaller();

            return true;
        }

        /// <summary>
        /// When the license allows running, it handles warnings and returns true. Otherwise only
        /// the first four error types offer a license request dialog, and an OK result there
        /// re-reads the license info. The other cases only show messages or dialogs without
        /// re-reading, so the original AllowedRun value of false is returned.
        /// </summary>
        private static bool CheckLicense(IUnityContainer viewContainer, ServiceFactory serviceFactory, string sessionId)
        {
            SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.UpdateLoadState, new StartProgramLoadState
            {
                Phase = StartProgramLoadPhase.ПроверкаЛицензии
            });

            var utilityService = serviceFactory.GetUtilityService();
            var licenseInfo = utilityService.GetLicenseInfo();
            if (licenseInfo.AllowedRun)
            {
                ProcessLicenseWarnings(licenseInfo, serviceFactory.GetЗаказчикService());
                return true;
            }
            else
            {
                switch (licenseInfo.ErrorType)
                {
                    case LicenseErrorType.ЛицензияНеНайдена:
                    case LicenseErrorType.ЛицензияИзЧерногоСписка:
                    case LicenseErrorType.СрокДействияИстек:
                    case LicenseErrorType.СтараяВерсия:
                        var licensePresenter = new LicenseRequestPresenter(KnownPresenters.LicenseRequest.Id,
                            viewContainer.Resolve<ILicenseRequestView>(), utilityService, new Costs.Tools.MessageView());
                        if (licensePresenter.ShowDialog() == DialogResult.OK)
                        {
                            licenseInfo = utilityService.GetLicenseInfo();
                        }
                        break;

                    case LicenseErrorType.МногоПодключений:
                    {
                        var betaTestMessageView = new Costs.Tools.MessageView();
                        betaTestMessageView.Error(licenseInfo.Error, "Проблемы с лицензией");
                        // Shows the license error first, then the connections dialog.
                        UIFactory.CreateПодключенияPresenter(serviceFactory).RunDialog();
                        break;
                    }
                    case LicenseErrorType.БлокировкаПрограммыИзЗаЗаказчиковНеПредусмотренныхЛицензией:
                    {
                        var form = new CustomersLimitBlockedForm();
                        form.ShowDialog();
                        break;
                    }
                    default:
                    {
                        var view = new Costs.Tools.MessageView();
                        view.Error(licenseInfo.Error, "Проблемы с лицензией");
                        break;
                    }
                }
                return licenseInfo.AllowedRun;
            }
        }

        /// <summary>
        /// Does nothing without a warning. The LicenseExceeded statistics event is sent only when
        /// the license and its ИНН are present. Only the customer-limit warning type opens a form;
        /// other types send just the event.
        /// </summary>
        private static void ProcessLicenseWarnings(LicenseInfo licenseInfo, IЗаказчикService заказчикиService)
        {
            if (licenseInfo.Warning == null)
            {
                return;
            }

            if (licenseInfo.License != null && licenseInfo.License.ИНН != null)
            {
                Statistics.Event("Info", "LicenseExceeded", licenseInfo.Warning);
            }

            switch (licenseInfo.LicenseWarningType)
            {
                case LicenseWarningType.ЗаказчикиНеПредусмотренныеЛицензией:
                {
                    // Each disallowed customer becomes three lines (name, then the ИНН and КПП
                    // line), and customers are separated by a blank line. The block date uses the
                    // "d" format of the current ru-RU culture, for example 31.12.2025, and the
                    // bold tags are part of the label text.
                    var form = new CustomersLimitWarningForm()
                    {
                        CustomersText = string.Join("\r\n\r\n",
                            GetЗапрещенныеЗаказчики(licenseInfo.License, заказчикиService)
                                .Select(x => x.Наименование + "\r\n" + "ИНН: " + x.ИНН + " КПП: " + x.КПП)),
                        DescriptionLabelText = $"Для продолжения работы необходимо  до <b>{licenseInfo.License.ДатаБлокировкиВСлучаеНарушенияОграниченияПоРазрешеннымЗаказчикам:d}</b> удалить из программы информацию о следующих заказчиках:"
                    };

                    form.ShowDialog();
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the customers whose ИНН and КПП pair is not in the license's allowed list. The
        /// result is empty when there are no customers, or when the license or its allowed list is
        /// null.
        /// </summary>
        private static List<Dom.Заказчик> GetЗапрещенныеЗаказчики(License license, IЗаказчикService заказчикиService)
        {
            var заказчики = заказчикиService.GetAll();
            if (заказчики == null || заказчики.Count == 0)
            {
                return [];
            }

            var result = new List<Dom.Заказчик>();
            foreach (var заказчик in заказчики)
            {
                var список =
                    license?.СписокРазрешенныхЗаказчиков;
                if (список == null)
                {
                    return new List<Dom.Заказчик>();
                }

                if (!список.ContainsInnKppPair(заказчик.ИНН, заказчик.КПП))
                {
                    result.Add(заказчик);
                }
            }

            return result;
        }

        /// <summary>
        /// Метод блокирует программу пока выполняется запуск службы на сервере.
        /// </summary>
        /// <param name="serverStateService">Сервис статуса сервера.</param>
        /// <returns>Возвращает статус сервера после запуска.</returns>
        /// <exception cref="Exception">Вызывает оригинальные исключения которые выкидывает сервис статуса сервера.</exception>
        private static ServerStateInfo WaitServer(IServerStateService serverStateService)
        {
            // Polls the server once a second while it is NotStarted or Starting. DoEvents keeps
            // the splash and the UI thread responsive between polls. Exceptions from
            // GetServerState are not caught here and reach WaitingForTheServer.
            var serverState = serverStateService.GetServerState();
            while (serverState.ServiceState is ServiceState.NotStarted or ServiceState.Starting)
            {
                // While Starting, the phase is server start with 0 percent. While NotStarted, the
                // phase is waiting, with the progress percent the server reports.
                SplashScreenManager.Default?.SendCommand(CostsSplashScreenCmd.UpdateLoadState, new StartProgramLoadState
                {
                    Phase = serverState.ServiceState == ServiceState.Starting
                        ? StartProgramLoadPhase.ЗапускСервера
                        : StartProgramLoadPhase.ОжиданиеЗапускаСервера,
                    PhasePercent = serverState.ServiceState == ServiceState.NotStarted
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
        /// The checks run in order. A WebException anywhere in the inner-exception chain gets the
        /// network explanation first. Security and license restrictions come next as a warning,
        /// then scheme version errors, and everything else gets the generic error. Only the network
        /// path and the generic path report to statistics.
        /// </summary>
        private static void ShowUnhandledException(Exception ex)
        {
            var webException = FindWebException(ex);
            if (webException != null)
            {
                string messageErrors = GetWebExceptionErrorsDescription(webException);
                StatisticsExceptionCollector.OnExceptionOccured("Unhandled Exception", ex);
                ExceptionDialog.ShowError("Ошибка", messageErrors, ex.ToString(), null, ExceptionDialogExtraButtons.TerminateOrContinue, ExceptionDialogIcon.Error, null, false);
                return;
            }

            if (ex is System.Security.SecurityException
                || ex is RestrictedByLicenseException)
            {
                ExceptionDialog.ShowWarning("Недопустимая операция", ex.Message, null, null, ExceptionDialogExtraButtons.Continue, ExceptionDialogIcon.Warning, null, false);
                return;
            }

            if (ex is EisSchemeVersionException)
            {
                ExceptionDialog.ShowError("Не поддерживается в данной версии", ex.Message, null, null, ExceptionDialogExtraButtons.Default, ExceptionDialogIcon.Error, null, false);
                return;
            }

            StatisticsExceptionCollector.OnExceptionOccured("Unhandled Exception", ex);
            ExceptionDialog.ShowError("Ошибка", "Произошла ошибка в работе программы. Вы можете продолжить работу. Если ошибка повторяется, обратитесь к разработчикам.\r\n" + ex.Message, ex.ToString(), null, ExceptionDialogExtraButtons.TerminateOrContinue, ExceptionDialogIcon.Error, null, false);
        }

        /// <summary>
        /// Always starts with a header line that includes the status. Statuses not listed add no
        /// further lines. For example, ConnectFailure yields the header plus two lines about a
        /// restarted server computer and network trouble.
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
                    sb.AppendLine("- соединение с сервером блокируется сторонними программами (например: Firewall, антивирус и т.п.)");
                    break;
                case WebExceptionStatus.ServerProtocolViolation:
                    sb.AppendLine("- ошибка в работе приложения, пожалуйста, обратитесь в службу поддержки");
                    sb.AppendLine("- соединение с сервером блокируется сторонними программами (например: Firewall, антивирус и т.п.)");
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
                    sb.AppendLine("- возникла непредвиденная ошибка при работе с сервером, пожалуйста, обратитесь в службу поддержки");
                    break;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Walks the InnerException chain from the outermost exception and returns the first
        /// WebException it finds, or null when the chain ends without one.
        /// </summary>
        private static WebException FindWebException(Exception exception)
        {
            if (exception == null)
            {
                return null;
            }

            if (exception is WebException webException)
            {
                return webException;
            }

            return FindWebException(exception.InnerException);
        }
    }
}
