/*
 * Exercises the control center's two back ends. ServerStatusRemoteService reads the server state
 * over HTTP from a one-shot listener on localhost. WindowsServiceControlService resolves services
 * through a services.cfg named by SERVICE_MANAGER_CONFIG. The first test checks how the JSON state
 * fields are mapped, and the second queries and starts a DB service that is already running. The
 * third writes a config whose start, stop and status commands manage a background sleep through a
 * pid file, then checks that a restart replaces the process.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Costs.ClientApi.Core.ServerInteraction.Services;
using Costs.ServerControlCenter.Infrastructure;
using Costs.ServerControlCenter.Infrastructure.Services;
using Costs.ServerControlCenter.ServiceInterfaces;
using Mirivex.Clr;
using Xunit;

namespace Costs.Tests.Tools
{
    [Collection("service manager")] // SERVICE_MANAGER_CONFIG is one per process
    public class ServerControlCenterTests
    {
        [Fact]
        public void StatusIsReadFromTheServerStateEndpoint()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://localhost:" + port + "/");
                listener.Start();
                var serving = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    Assert.Equal("/api/ServerState/StateInfo", context.Request.Url.AbsolutePath);
                    // The numeric ServiceState 3 in this body is expected to come back as
                    // ServiceState.WaitingForDb, as the assertion below requires.
                    var bytes = Encoding.UTF8.GetBytes("{\"Version\":\"26.3.2\",\"CommitHash\":\"abc\",\"ServiceState\":3,\"DBVersion\":779}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                });

                var service = new ServerStatusRemoteService(new ServerControlOptions { ServerPort = port.ToString() });
                // This blocks on the async call while the listener answers on a pool thread.
                var state = service.GetServerState().GetAwaiter().GetResult();
                serving.Wait(TimeSpan.FromSeconds(10));

                Assert.Equal(ServiceState.WaitingForDb, state.ServiceState);
                Assert.Equal(779, state.DBVersion);
                Assert.Equal("26.3.2", state.Version);
            }
        }

        [Fact]
        public void DbServiceStateComesFromTheServiceManagerAndStartingItWhileRunningIsDone()
        {
            // the local MariaDB stands for the DB service (services.cfg in the test's folder: the runner shadow-copies
            // the stand-in's assembly away from the copy that sits beside it)
            Environment.SetEnvironmentVariable("SERVICE_MANAGER_CONFIG", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "services.cfg"));
            var services = new WindowsServiceControlService(new DummyLogger());

            Assert.Equal(WindowsServiceState.Running, services.QueryServiceState(CostsServiceName.MirivexMySQL).GetAwaiter().GetResult());
            // Starting a service that is already Running returns true rather than failing.
            Assert.True(services.StartService(CostsServiceName.MirivexMySQL).GetAwaiter().GetResult());
        }

        [Fact]
        public void RestartOfTheAppServiceStopsTheRunningServerAndStartsANewOne()
        {
            // the app service stands for a process of its own here, known by its pid file beside the test's services.cfg
            var folder = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "scc-restart-" + Guid.NewGuid().ToString("N"))).FullName;
            var config = System.IO.Path.Combine(folder, "services.cfg");
            // The start command launches sleep 301 detached and writes its pid to server.pid,
            // which the test later reads from this folder. The status command succeeds only while
            // that pid's command line still contains 'sleep 301', so a missing or stale pid reads
            // as not running.
            System.IO.File.WriteAllText(config, "[Mirivex CostsService]\n" +
                "start = (nohup sleep 301 </dev/null >/dev/null 2>&1 & echo $! >server.pid)\n" +
                "stop = kill $(cat server.pid); rm -f server.pid\n" +
                "status = ps -o args= -p \"$(cat server.pid 2>/dev/null)\" 2>/dev/null | grep -q 'sleep 301'\n");
            Environment.SetEnvironmentVariable("SERVICE_MANAGER_CONFIG", config);
            var services = new WindowsServiceControlService(new DummyLogger());
            try
            {
                // Before any start there is no pid file, so the status command fails and the state
                // is Stopped.
                Assert.Equal(WindowsServiceState.Stopped, services.QueryServiceState(CostsServiceName.MirivexCostsServer).GetAwaiter().GetResult());
                Assert.True(services.StartService(CostsServiceName.MirivexCostsServer).GetAwaiter().GetResult());
                var first = System.IO.File.ReadAllText(System.IO.Path.Combine(folder, "server.pid")).Trim();

                Assert.True(services.RestartService(CostsServiceName.MirivexCostsServer).GetAwaiter().GetResult());

                var second = System.IO.File.ReadAllText(System.IO.Path.Combine(folder, "server.pid")).Trim();
                // A different pid proves the restart started a new process instead of leaving the
                // first one in place.
                Assert.NotEqual(first, second);
                // If the first process is gone, its /proc entry is missing and the check runs on
                // an empty string. If that pid now belongs to another program, the program's
                // command line must not contain sleep.
                Assert.DoesNotContain("sleep", System.IO.File.Exists($"/proc/{first}/cmdline") ? System.IO.File.ReadAllText($"/proc/{first}/cmdline") : "");
                Assert.Equal(WindowsServiceState.Running, services.QueryServiceState(CostsServiceName.MirivexCostsServer).GetAwaiter().GetResult());
            }
            finally
            {
                // Stopping here keeps a failed assertion from leaving the background sleep
                // running. Clearing the variable stops later tests from picking up this temp
                // config.
                Costs.ServiceControl.WinServiceUtils.StopService("Mirivex CostsService");
                Environment.SetEnvironmentVariable("SERVICE_MANAGER_CONFIG", null);
                System.IO.Directory.Delete(folder, true);
            }
        }
    }
}
