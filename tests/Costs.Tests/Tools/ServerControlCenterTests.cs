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
                    var bytes = Encoding.UTF8.GetBytes("{\"Version\":\"26.3.2\",\"CommitHash\":\"abc\",\"ServiceState\":3,\"DBVersion\":779}");
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                });

                var service = new ServerStatusRemoteService(new ServerControlOptions { ServerPort = port.ToString() });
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
            Assert.True(services.StartService(CostsServiceName.MirivexMySQL).GetAwaiter().GetResult());
        }
    }
}
