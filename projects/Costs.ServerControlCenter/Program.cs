/*
 * Starts the application: hooks the three global exception sources into one logger, builds the
 * dependency container through FormFactory, then either runs a single service-control action and
 * exits with its code or shows the main form. The argument check runs before any form is created,
 * so a matching helper run opens no window.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Costs.ServerControlCenter.Infrastructure;
using Costs.ServerControlCenter.ServiceInterfaces;
using Microsoft.Extensions.DependencyInjection;
using Mirivex.Clr;

namespace Costs.ServerControlCenter
{
    /// <summary>
    /// Entry point. Besides showing the main form, it runs as an elevated helper when given
    /// "/startService MirivexMySQL" or "/restartService MirivexCostsServer", returning the helper's
    /// exit code.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Set from the container right after startup and used by the exception handlers below.
        /// </summary>
        private static ILog _globalLogger;
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
            TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;

            var serviceCollection = new ServiceCollection();
            var factory = new FormFactory(serviceCollection);
            var log = factory.CreateLogger();
            _globalLogger = log;
            log.Info("args.count = {0}, args = {1}", args.Length, string.Join("\n", args));

            // Only an exact command and service pair is acted on; any other arguments, such as
            // "/startService MirivexCostsServer", fall through to the main form.
            if (args.Length > 1)
            {
                if (args[0] == "/startService" || args[0] == "/restartService")
                {
                    if (args[1] == CostsServiceName.MirivexMySQL.ToString() && args[0] == "/startService")
                    {
                        var mysqlServiceStarter = factory.CreateMysqlServiceStarter();
                        return mysqlServiceStarter();
                    }
                    if (args[1] == CostsServiceName.MirivexCostsServer.ToString() && args[0] == "/restartService")
                    {
                        var mirivexCostsServerRestarter = factory.CreateMirivexCostsServerRestarter();
                        return mirivexCostsServerRestarter();
                    }
                }
            }
            try
            {
                var mainForm = factory.CreateMainForm();
                Application.Run(mainForm);
            }
            catch (Exception ex)
            {
                // Exceptions escaping the message loop end the process with exit code -3, distinct
                // from the helpers' -2 and -4.
                _globalLogger.Error("FATAL! {0}", ex);
                return -3;
            }

            return 0;
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // UI-thread exceptions are logged here instead of showing the default error dialog.
            _globalLogger.Error("{0}", e.Exception);
        }
        private static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs eventArgs)
        {
            _globalLogger.Error("unhandled exception - {0}", eventArgs.ExceptionObject);
        }
        private static void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs unobservedTaskExceptionEventArgs)
        {
            // Marking the exception observed tells the runtime it was handled; Flatten merges
            // nested AggregateExceptions into one list for the log.
            unobservedTaskExceptionEventArgs.SetObserved();
            var exception = unobservedTaskExceptionEventArgs.Exception.Flatten();
            _globalLogger.Error("unhandled exception: {0}", exception);
        }
    }
}
