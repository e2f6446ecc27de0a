/*
 * Entry point of the costs server. In an interactive session or under Mono it either handles
 * install or uninstall arguments, or runs the service in the console until stopped. Otherwise it
 * hands a WinService to the Windows service control manager. SSL settings for outgoing connections
 * are applied first in every mode.
 */
using System;
using System.Configuration.Install;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceProcess;
using System.Threading;
using Costs.Infrastructure;
using Costs.Server.Core;
using Mirivex.Clr;
using static Costs.ServiceControl.WinServiceUtils;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Costs.KeyValueLib;
using Mirivex.Domain;
using Unity;

namespace Costs.Server
{
    public static class Program
    {
        /// <summary>
        /// Lets the running service end the console run: Stop sets the event that RunAsProcess
        /// waits on.
        /// </summary>
        private class ConsoleServiceStopper : ICostsServiceStopper
        {
            private readonly AutoResetEvent ev;

            public ConsoleServiceStopper(AutoResetEvent ev)
            {
                this.ev = ev;
            }

            public void Stop() => ev.Set();
        }

        [STAThread]
        private static void Main(string[] args)
        {
            var logger = new NLogLogger("server");
            if (MonoRuntimeHelper.IsMonoRuntime)
                logger.Info("Running with mono runtime");
            SetupSsl(logger);
            logger.Debug("SetupSsl Done");
            // Any command-line argument means an installer command, and the process returns
            // without starting the service.
            if (Environment.UserInteractive || MonoRuntimeHelper.IsMonoRuntime)
            {
                if (args.Length > 0)
                {
                    logger.Debug("HandleArgs: {0}", string.Join(" А ТАКЖЕ ", args));
                    HandleArgs(args, logger);
                    return;
                }

                logger.Debug("RunAsProcess");
                RunAsProcess(logger);
            }
            else
            {
                logger.Info("Run as win service");
                ServiceBase.Run(new WinService());
            }
        }

        /// <summary>
        /// Sets ServicePointManager.SecurityProtocol from a fixed flags value and logs which
        /// SecurityProtocolType flags it contains. The registry storage is read only for
        /// ServerAcceptAllCertificates.
        /// </summary>
        private static void SetupSsl(ILog log)
        {
            var kv = new KeyValueRegistryStorage();
            log.Debug("Setup ssl");
            var serverSecurityProtocolType = 4080;
            if (serverSecurityProtocolType != 0)
            {
                SecurityProtocolType t;
                t = (SecurityProtocolType)serverSecurityProtocolType;
                ServicePointManager.SecurityProtocol = t;
                log.Info($"Read {serverSecurityProtocolType} from ServerSecurityProtocolType");

                // Writes one log line per enum member, telling whether that flag is set in t.
                foreach (SecurityProtocolType e in Enum.GetValues(typeof(SecurityProtocolType)))
                {
                    log.Info($"Proto type {e}: {t.HasFlag(e)}");
                }
            }

            // A non-zero registry value installs a callback that accepts a server certificate only
            // when SslPolicyErrors is None. With 0 or no value, the callback is left untouched.
            if (kv.LoadIntValue("ServerAcceptAllCertificates", 0) != 0)
            {
                log.Info("Set cert check callback via ServerAcceptAllCertificates");
                ServicePointManager.ServerCertificateValidationCallback = (object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) => errors == SslPolicyErrors.None;
            }
        }

        /// <summary>
        /// Builds and starts the CostsService on the port from AppPort, then blocks until
        /// ConsoleServiceStopper is called. AppPort must hold an integer, or int.Parse throws
        /// before anything starts.
        /// </summary>
        private static void RunAsProcess(ILog log)
        {
            var port = int.Parse(Settings.AppPort);
            var _container = new UnityContainer();
            // NotStart = true is set only here; WinService builds the same parameters without it.
            var service = new CostsService(port, UnitOfWorkFactoryBuilder.Build(log), log, _container, new UnityCostsDiContainer(_container), new ServiceStarterParameters(5, 60, 10, 60) {NotStart = true},
                null, false);
            try
            {
                var ev = new AutoResetEvent(false);
                service.CostsServiceStopper = new ConsoleServiceStopper(ev);
                service.Start();

                WaitHandle.WaitAll(new[] {ev});
            }
            catch (AggregateException e)
            {
                // Only an AddressAlreadyInUseException found anywhere in the flattened aggregate
                // is handled: its message is printed and the process exits with code -1. Any other
                // aggregate is rethrown.
                var addrInUseException = e.Flatten().InnerExceptions.OfType<AddressAlreadyInUseException>().FirstOrDefault();
                if (addrInUseException == null)
                    throw;
                Console.WriteLine(addrInUseException.Message);
                Environment.Exit(-1);
            }
            finally {
                service.Stop();
            }
        }

        /// <summary>
        /// Only args[0] is read. install and uninstall run the installer on this assembly, with
        /// uninstall adding the /u switch; any other value does nothing. The caught installer
        /// exceptions are printed to the console, not rethrown.
        /// </summary>
        private static void HandleArgs(string[] args, ILog log)
        {
            switch (args[0])
            {
                case "install":
                    try
                    {
                        ManagedInstallerClass.InstallHelper(new[] { Assembly.GetExecutingAssembly().Location });
                    }
                    catch (InvalidOperationException exception)
                    {
                        Console.WriteLine(exception.Message);
                        Console.WriteLine(exception.StackTrace);
                    }
                    break;
                case "uninstall":
                    try
                    {
                        ManagedInstallerClass.InstallHelper(new[] { "/u", Assembly.GetExecutingAssembly().Location });
                    }
                    catch (InstallException exception)
                    {
                        Console.WriteLine(exception.Message);
                        Console.WriteLine(exception.StackTrace);
                    }
                    break;
            }
        }
    }
}
