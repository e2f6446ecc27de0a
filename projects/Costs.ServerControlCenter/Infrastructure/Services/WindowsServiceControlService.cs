/*
 * Queries, starts and restarts the two Windows services identified by CostsServiceName, each
 * mapped to a fixed service name. The public methods move the blocking controller work onto the
 * thread pool with Task.Run. Start and restart share one path. It queries the state first, returns
 * early when the service is already running (start only), and fails when the service is missing.
 * Otherwise it relaunches the program elevated with a command-line switch when the current process
 * is not an administrator, or drives the service controller directly when it is.
 */
using Mirivex.Clr;
using Costs.ServerControlCenter.ServiceInterfaces;
using System;
using System.Diagnostics;
using System.ServiceProcess;
using ServiceController = ServiceManager.ServiceController;
using System.Threading.Tasks;

namespace Costs.ServerControlCenter.Infrastructure.Services
{
    /// <summary>
    /// Управление службами Windows.
    /// </summary>
    internal class WindowsServiceControlService : IWindowsServiceControlService
    {
        /// <summary>
        /// Имя службы сервера.
        /// </summary>
        private const string PERSISCOSTSSERVER_NAME = "Mirivex CostsService";

        /// <summary>
        /// Имя службы СУБД.
        /// </summary>
        private const string PERSISMYSQL_NAME = "MySQLMirivex";

        /// <summary>
        /// Журнал событий.
        /// </summary>
        private readonly ILog log;

        /// <summary>
        /// Создает экземпляр службы управления службами сервера Windows.
        /// </summary>
        /// <param name="log">Журнал событий.</param>
        public WindowsServiceControlService(ILog log)
        {
            this.log = log;
        }

        public async Task<WindowsServiceState?> QueryServiceState(CostsServiceName name)
        {
            // The result is null for a name with no mapping or a status outside the mapped set.
            return await Task.Run(() => { return QueryServiceState_(name); });
        }

        public async Task<bool> StartService(CostsServiceName name)
        {
            return await StartService(name, false/*stopBeforeStarting*/);
        }

        public async Task<bool> RestartService(CostsServiceName name)
        {
            return await StartService(name, true/*stopBeforeStarting*/);
        }

        /// <summary>
        /// Запускает службу Windows, при необходимости предварительно останавливает запущенный экземпляр.
        /// </summary>
        /// <param name="name">Сервис с которым нужно работать.</param>
        /// <param name="stopBeforeStarting"><c>true</c>, если службу следует предварительно остановить.<br/>
        /// <c>false</c> - если нужно только запустить службу, если она не запущена.</param>
        private async Task<bool> StartService(CostsServiceName name, bool stopBeforeStarting)
        {
            WindowsServiceState? state = await QueryServiceState(name);
            string? serviceName = GetServiceName(name);
            // Restart never takes this early exit, so a running service continues on to be stopped
            // and started again.
            if (state == WindowsServiceState.Running && stopBeforeStarting == false)
            {
                this.log.Info("Служба {0} уже запущена", serviceName);
                return true;
            }

            if (state == WindowsServiceState.NotFound)
            {
                this.log.Error("Служба {0} не найдена", serviceName);
                return false;
            }

            bool isAdmin = WinUtils.IsAdministrator();

            this.log.Info("StartService {0} (process={1} isadmin={2})", name, Process.GetCurrentProcess().Id, isAdmin);

            // The elevated child receives /startService or /restartService followed by the enum
            // name in quotes, not the Windows service name. Success is judged only by an exit code
            // of 0 after the child exits.
            if (isAdmin == false)
            {
                Process? process = null;
                await Task.Run(() =>
                {
                    this.log.Debug("Not Admin (process={0})", Process.GetCurrentProcess().Id);
                    string args = stopBeforeStarting
                        ? $"/restartService \"{name}\""
                        : $"/startService \"{name}\"";
                    process = WinUtils.StartAsAdmin(args, this.log);
                    // When the elevated launch returns null, process stays null and the method
                    // returns false.
                    if (process == null)
                    {
                        this.log.Error("Не удалось запустить с правами администратора");
                        return;
                    }
                    process.WaitForExit();
                    if (process.ExitCode == 0)
                        this.log.Info("Запуск сервиса '{0}' выполнен успешно (process={1})", 
                            serviceName, Process.GetCurrentProcess().Id);
                    return;
                });
                // The null-conditional gives false when no process was started.
                return process?.ExitCode == 0;
            }
            this.log.Debug("Admin (process={0})", Process.GetCurrentProcess().Id);
            // An administrator works with the controller directly, still off the calling thread.
            return await Task.Run(() => { return StartService_(serviceName, stopBeforeStarting); });
        }

        private bool StartService_(string serviceName, bool stopBeforeStarting)
        {
            this.log.Debug("StartService_ {0} stoping={1} (process={2})", serviceName, stopBeforeStarting,
                            Process.GetCurrentProcess().Id);
            var controller = new ServiceController(serviceName);
            // The service is stopped only when it is currently Running; a service in any other
            // state is only started, even on restart.
            if (stopBeforeStarting && controller.Status == ServiceControllerStatus.Running)
            {
                controller.Stop();
                try
                {
                    // Waits up to 30 seconds for Stopped. A timeout returns false without trying
                    // to start the service.
                    controller.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                    this.log.Info("Остановлена служба {0} failed (process={1})", 
                              serviceName, Process.GetCurrentProcess().Id);
                }
                catch (System.ServiceProcess.TimeoutException)
                {
                    this.log.Error("Остановка '{0}' не удалась (process={1})", 
                                serviceName, Process.GetCurrentProcess().Id);
                    return false;
                }
            }
            controller.Start();

            try
            {
                // Waits up to 10 seconds for Running. A timeout returns false, even though the
                // Start call has already been issued.
                controller.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(10));
            }
            catch (System.ServiceProcess.TimeoutException)
            {
                this.log.Error("StartService_ {0} failed (process={1})", 
                              serviceName, Process.GetCurrentProcess().Id);
                return false;
            }

            this.log.Info("{0} started (process={1})", serviceName, Process.GetCurrentProcess().Id);
            return true;
        }

        private WindowsServiceState? QueryServiceState_(CostsServiceName name)
        {
            string? serviceName = GetServiceName(name);
            if (serviceName == null)
                return null;

            var controller = new ServiceController(serviceName);
            ServiceControllerStatus status;
            try
            {
                // Reading Status is where a missing service shows up; both caught exception types
                // map to NotFound.
                status = controller.Status;
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is NotImplementedException)
            {
                // служба не найдена на компьютере
                return WindowsServiceState.NotFound;
            }

            // Pending and paused states fall into two buckets. StopPending, PausePending and
            // Paused count as Stopped, while StartPending and ContinuePending count as Running, so
            // a service that is still starting is not started again. Any other value gives null.
            switch (status)
            {
                case ServiceControllerStatus.Stopped:
                case ServiceControllerStatus.StopPending:
                case ServiceControllerStatus.PausePending:
                case ServiceControllerStatus.Paused:
                    return WindowsServiceState.Stopped;
                case ServiceControllerStatus.StartPending:
                case ServiceControllerStatus.Running:
                case ServiceControllerStatus.ContinuePending:
                    return WindowsServiceState.Running;
                default:
                    return null;
            }
        }

        private static string? GetServiceName(CostsServiceName name)
        {
            // Any enum value other than these two gives null, which QueryServiceState_ turns into
            // a null state.
            return name switch
            {
                CostsServiceName.MirivexMySQL => PERSISMYSQL_NAME,
                CostsServiceName.MirivexCostsServer => PERSISCOSTSSERVER_NAME,
                _ => null
            };
        }
    }
}
