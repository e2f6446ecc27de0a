/*
 * Windows service helpers that check whether a service exists, start or stop it unconditionally,
 * or start it with retries. The retrying path runs TryStartService, which loops up to
 * MaxAttemptsCount times and calls Attempt on each pass. Attempt reads the current status, issues
 * the Start or Continue that status needs, then waits for Running. ServiceStarterParameters
 * supplies the wait limits and decides which exception types abort the loop at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceProcess;
using ServiceController = ServiceManager.ServiceController;
using JetBrains.Annotations;
using Mirivex.Clr;

namespace Costs.ServiceControl
{
    public static class WinServiceUtils
    {
        /// <summary>
        /// Retry settings for TryStartService: attempt count, how long to wait for each target
        /// status, a flag that skips starting, and the exception types that end retries.
        /// </summary>
        public class ServiceStarterParameters
        {
            private HashSet<Type> _terminateOnExceptionSet = new HashSet<Type>();
            private int _maxAttemptsCount;

            /// <summary>
            /// Seconds-based overload. The defaults give 2 attempts and waits of 60 s for Stopped,
            /// 10 s for Paused and 60 s for Running.
            /// </summary>
            public ServiceStarterParameters(int maxAttemptsCount=2, int waitForStoppedSeconds = 60, int waitForPaused = 10, int waitForRunning = 60)
                : this(maxAttemptsCount, TimeSpan.FromSeconds(waitForStoppedSeconds), TimeSpan.FromSeconds(waitForPaused), TimeSpan.FromSeconds(waitForRunning))
            {}

            public ServiceStarterParameters(int maxAttemptsCount, TimeSpan waitForStopped, TimeSpan waitForPaused, TimeSpan waitForRunning)
            {
                // Goes through the property setter, so a count below 1 throws here.
                MaxAttemptsCount = maxAttemptsCount;
                WaitForStopped = waitForStopped;
                WaitForPaused = waitForPaused;
                WaitForRunning = waitForRunning;
                _terminateOnExceptionSet.Add(typeof(InvalidOperationException));
                _terminateOnExceptionSet.Add(typeof(Win32Exception));
            }

            public TimeSpan WaitForStopped { get; set; }
            public TimeSpan WaitForPaused { get; set; }
            public TimeSpan WaitForRunning { get; set; }
            public bool NotStart { get; set; }

            public int MaxAttemptsCount
            {
                get { return _maxAttemptsCount; }
                set
                {
                    if (value < 1)
                    {
                        throw new ArgumentException("MaxAttemptsCount should be >= 1");
                    }
                    _maxAttemptsCount = value;
                }
            }

            /// <summary>
            /// Compares the exact runtime type, not base types. A subclass of
            /// InvalidOperationException does not match, so it is retried like any other exception.
            /// </summary>
            public bool TerminateOnException(Exception exception)
            {
                if (exception == null)
                {
                    return false;
                }
                return _terminateOnExceptionSet.Contains(exception.GetType());
            }

            public override string ToString()
            {
                return $"{nameof(MaxAttemptsCount)}: {MaxAttemptsCount}; {nameof(WaitForRunning)}: {WaitForRunning.TotalSeconds:f3} sec.; {nameof(WaitForStopped)}: {WaitForStopped.TotalSeconds:f3} sec.; {nameof(WaitForPaused)}: {WaitForPaused.TotalSeconds:f3} sec.";
            }
        }

        /// <summary>
        /// Returns false on InvalidOperationException. Any other exception propagates to the
        /// caller.
        /// </summary>
        public static bool ServiceExists(string serviceName)
        {
            try
            {
                using (var serviceController = new ServiceController(serviceName))
                {
                    return serviceController.ServiceHandle != null;
                }
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        /// <summary>
        /// Does nothing if the service is already Running. Otherwise it starts the service and
        /// waits up to one minute for Running.
        /// </summary>
        public static void StartService(string serviceName)
        {
            using (var serviceController = new ServiceController(serviceName))
            {
                if (serviceController.Status != ServiceControllerStatus.Running)
                {
                    serviceController.Start();
                    serviceController.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromMinutes(1));
                }
            }
        }

        public static void StopService(string serviceName)
        {
            using (var serviceController = new ServiceController(serviceName))
            {
                if (serviceController.Status != ServiceControllerStatus.Stopped)
                {
                    serviceController.Stop();
                    // Uses the WaitForStatus overload with no timeout argument.
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped);
                }
            }
        }

        public static bool TryStartService(string serviceName, ServiceStarterParameters parameters, ILog logger)
        {
            return TryStartService(new ServiceController(serviceName), parameters, logger);
        }

        public static bool TryStartService([NotNull] ServiceController serviceController, ServiceStarterParameters parameters, ILog logger)
        {
            // NotStart short-circuits to success before the null check, so a null controller is
            // accepted in that case.
            if (parameters != null && parameters.NotStart)
            {
                return true;
            }

            if (serviceController == null)
            {
                throw new ArgumentNullException(nameof(serviceController));
            }
            var log = logger ?? new DummyLogger();
            var pms = parameters ?? new ServiceStarterParameters();

            // The post-increment makes this run exactly MaxAttemptsCount passes. With a count of
            // 2, the checks are 1<=2, then 2<=2, then 3<=2, which exits.
            var attemptNumber = 1;
            while (attemptNumber++ <= pms.MaxAttemptsCount)
            {
                try
                {
                    // Attempt returns true or throws, so returning false below means the last pass
                    // ended in a timeout.
                    if (Attempt(serviceController, pms, log))
                    {
                        return true;
                    }
                }
                catch (System.ServiceProcess.TimeoutException)
                {
                    log.Info("Timeout");
                }
                catch (Exception e)
                {
                    if (pms.TerminateOnException(e))
                    {
                        log.Error("Terminated by pre-defined exception: {0} ({1})", e.GetType(), e);
                        throw;
                    }
                    log.Info("Unexpected exception: {0}", e);
                    // attemptNumber has already been incremented, so this is true only on the
                    // final pass. With a count of 2, a failure on pass 1 leaves 2, which is not
                    // greater than 2, so the loop retries. A failure on pass 2 leaves 3, which is
                    // greater, so the exception is rethrown.
                    if (attemptNumber > pms.MaxAttemptsCount)
                    {
                        throw;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Moves the service toward Running from its current status. Any status not listed, such as
        /// StartPending or ContinuePending, skips the switch and goes straight to the final wait.
        /// </summary>
        private static bool Attempt(ServiceController serviceController, ServiceStarterParameters parameters, ILog logger)
        {
            var status = serviceController.Status;
            logger.Info("{0} service status: {1}", serviceController.ServiceName, status);

            switch (status)
            {
                case ServiceControllerStatus.Running:
                    return true;

                case ServiceControllerStatus.Paused:
                    serviceController.Continue();
                    break;

                case ServiceControllerStatus.Stopped:
                    serviceController.Start();
                    break;

                case ServiceControllerStatus.StopPending:
                    // A stop in progress must reach Stopped before Start is issued.
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped, parameters.WaitForStopped);
                    serviceController.Start();
                    break;

                case ServiceControllerStatus.PausePending:
                    // A pause in progress must settle at Paused before Continue is issued.
                    serviceController.WaitForStatus(ServiceControllerStatus.Paused, parameters.WaitForPaused);
                    serviceController.Continue();
                    break;
            }

            // This is the final wait every non-Running status reaches. If it times out,
            // TryStartService logs the timeout and tries another pass.
            serviceController.WaitForStatus(ServiceControllerStatus.Running, parameters.WaitForRunning);
            logger.Info("Service {0} started", serviceController.ServiceName);
            return true;
        }
    }
}
