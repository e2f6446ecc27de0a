// Stand-in for System.ServiceProcess.ServiceController (the Windows service control manager), whose members throw
// NotImplementedException under Mono: each service named in services.cfg is started, stopped and asked for its
// state through local shell commands. Only the members this code calls.
using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;

namespace ServiceManager
{
    public class ServiceController : IDisposable
    {
        private readonly ServiceDefinition definition;
        private ServiceControllerStatus? pending;

        public ServiceController(string name)
        {
            ServiceName = name;
            definition = ServiceDefinitions.Find(name);
        }

        public string ServiceName { get; }

        /// <summary>Not null for a service the configuration knows; throws like the Windows one for others.</summary>
        public object ServiceHandle => Definition;

        /// <summary>
        /// Each read runs the status command, so the value is never cached, unlike
        /// System.ServiceProcess.ServiceController, which keeps Status until Refresh; Refresh here
        /// therefore does nothing.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                var running = Run(Definition.Status, TimeSpan.FromSeconds(30)) == 0;
                if (pending == ServiceControllerStatus.StartPending && !running)
                {
                    return ServiceControllerStatus.StartPending;
                }
                if (pending == ServiceControllerStatus.StopPending && running)
                {
                    return ServiceControllerStatus.StopPending;
                }
                pending = null;
                return running ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
            }
        }

        public void Start()
        {
            if (Run(Definition.Start, TimeSpan.FromMinutes(2)) != 0)
            {
                throw new InvalidOperationException($"Cannot start service {ServiceName}");
            }
            pending = ServiceControllerStatus.StartPending;
        }

        public void Stop()
        {
            if (Run(Definition.Stop, TimeSpan.FromMinutes(2)) != 0)
            {
                throw new InvalidOperationException($"Cannot stop service {ServiceName}");
            }
            pending = ServiceControllerStatus.StopPending;
        }

        /// <summary>Services here are never paused: continuing one starts it when it is stopped.</summary>
        public void Continue()
        {
            if (Status == ServiceControllerStatus.Stopped)
            {
                Start();
            }
        }

        public void Refresh()
        {
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            WaitForStatus(desiredStatus, TimeSpan.MaxValue);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            var watch = Stopwatch.StartNew();
            while (Status != desiredStatus)
            {
                if (timeout != TimeSpan.MaxValue && watch.Elapsed > timeout)
                {
                    throw new System.ServiceProcess.TimeoutException($"Service {ServiceName} did not reach {desiredStatus} in {timeout}");
                }
                Thread.Sleep(250);
            }
        }

        public void Dispose()
        {
        }

        private ServiceDefinition Definition =>
            definition ?? throw new InvalidOperationException($"Service {ServiceName} was not found on computer '.'.");

        private int Run(string command, TimeSpan timeout)
        {
            if (string.IsNullOrWhiteSpace(command))
            {
                throw new InvalidOperationException($"Service {ServiceName}: no command for this operation in {ServiceDefinitions.ConfigPath}");
            }
            var info = new ProcessStartInfo("/bin/sh")
            {
                UseShellExecute = false,
                WorkingDirectory = definition.Folder,
            };
            // the command travels in the environment, so no quoting of it is needed on the command line
            info.EnvironmentVariables["SERVICE_COMMAND"] = command;
            info.Arguments = "-c \"eval \\\"$SERVICE_COMMAND\\\"\"";
            using (var process = Process.Start(info))
            {
                if (!process.WaitForExit((int)Math.Min(int.MaxValue, timeout.TotalMilliseconds)))
                {
                    process.Kill();
                    throw new System.ServiceProcess.TimeoutException($"Service {ServiceName}: '{command}' did not finish");
                }
                return process.ExitCode;
            }
        }
    }
}
