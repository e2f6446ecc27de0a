/*
 * Windows service host for CostsService. OnStart only logs and starts a task that builds and
 * starts the service, so the service control manager gets a quick reply. OnStop stops whatever
 * that task left in costsService. A failed start is logged and leaves costsService null, and the
 * Stopper lets CostsService stop the Windows service itself.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel;
using System.ServiceProcess;
using System.Threading.Tasks;
using Costs.Infrastructure;
using Costs.Server.Core;
using static Costs.ServiceControl.WinServiceUtils;
using Mirivex.Clr;
using Unity;

namespace Costs.Server
{
    internal partial class WinService : ServiceBase
    {
        private CostsService costsService;
        private ILog logger;

        /// <summary>
        /// Created on first use, so no logger is built until something logs.
        /// </summary>
        private ILog Logger => logger ?? (logger = new NLogLogger("server"));
        public WinService() => InitializeComponent();

        protected override void OnStart(string[] args)
        {
            TryLog(" starting..");
            // Start errors are handled only by StartService's own catch blocks; they never reach
            // OnStart.
            new Task(StartService).Start();
        }

        private void StartService()
        {
            try
            {
                TryLog(" thread started");
                LogInfo("Winservice starting 26.9.2+9420f1");

                var port = int.Parse(Settings.AppPort);
                var _container = new UnityContainer();
                costsService = new CostsService(port, UnitOfWorkFactoryBuilder.Build(Logger), Logger, _container, new UnityCostsDiContainer(_container),
                    new ServiceStarterParameters(5, 60, 10, 60), null, false);
                costsService.CostsServiceStopper = new Stopper(this);
                costsService.Start();
                LogInfo("Winservice started");
            }
            catch (System.Reflection.ReflectionTypeLoadException ex)
            {
                EventLog.WriteEntry(ex.ToString(), EventLogEntryType.Error);
                LogError(ex.ToString());
                // Each loader exception is logged separately, since these hold the causes of the
                // type-load failure.
                foreach (var exc in ex.LoaderExceptions)
                    LogError(exc.ToString());
                // Null makes OnStop skip CostsService.Stop.
                costsService = null;
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(ex.ToString(), EventLogEntryType.Error);
                LogError(ex.ToString());
                costsService = null;
            }
        }

        private class Stopper : ICostsServiceStopper
        {
            private readonly ServiceBase serviceBase;
            public Stopper(ServiceBase serviceBase) => this.serviceBase = serviceBase;

            /// <summary>
            /// Goes through ServiceBase's stop handling, which runs OnStop.
            /// </summary>
            public void Stop() => serviceBase.Stop();
        }

        protected override void OnStop()
        {
            try
            {
                LogInfo("Winservice stopping");
                // Null when StartService failed, in which case only the log lines are written.
                if (costsService != null)
                {
                    costsService.Stop();
                    costsService = null;
                }

                LogInfo("Winservice stopped");
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry(ex.ToString(), EventLogEntryType.Error);
                LogError(ex.ToString());
                // Rethrown after logging, so the stop failure also reaches ServiceBase.
                throw;
            }
        }

        /// <summary>
        /// Prefixes the message with ServiceName and writes it to the event log. If that write
        /// throws, the text and the error message go to Logger instead.
        /// </summary>
        private void TryLog(string message)
        {
            string txt = this.ServiceName + message;

            try
            {
                EventLog.WriteEntry(txt, EventLogEntryType.Information);
            }
            catch (System.Exception ex)
            {
                LogInfo("Could not write message {0} to EventLog: {1}", txt, ex.Message);
            }
        }

        private void LogError(string message, params object[] args)
        {
            Logger.Error(message, args);
        }

        private void LogInfo(string message, params object[] args)
        {
            Logger.Info(message, args);
        }
    }
}
