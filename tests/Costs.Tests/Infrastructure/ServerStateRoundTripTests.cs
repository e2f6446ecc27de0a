/*
 * Checks ServerStateRemoteService.GetServerState against a listener that serves one fixed JSON
 * answer on a free loopback port. Serve starts the listener and a background task that answers the
 * first request and returns its path. A test can therefore assert both the route the client used
 * and the fields it parsed. The listener is handed back to the test, which closes it in finally
 * whether or not a request arrived.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Costs.ClientApi.Core;
using Costs.ClientApi.Core.ServerInteraction.Services;
using Xunit;

namespace Costs.Tests.Infrastructure
{
    [Collection("local HTTP listeners")]
    public class ServerStateRoundTripTests
    {
        private static int FreePort()
        {
            // Port 0 makes the OS pick an unused port. The listener is stopped at once so that
            // HttpListener can take the port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Answers one request on 127.0.0.1 and hands back the path it was asked for.</summary>
        private static (HttpListener listener, Task<string> served) Serve(int port, int status, string json)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            var served = Task.Run(async () =>
            {
                var ctx = await listener.GetContextAsync();
                var path = ctx.Request.Url.AbsolutePath;
                var body = Encoding.UTF8.GetBytes(json);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json; charset=utf-8";
                // Setting ContentLength64 before writing sends the body with a fixed length
                // instead of chunked encoding.
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
                return path;
            });
            return (listener, served);
        }

        [Fact]
        public void Client_reads_the_server_state_from_the_server()
        {
            var port = FreePort();
            var (listener, served) = Serve(port, 200,
                "{\"Version\":\"26.3.2\",\"CommitHash\":\"6bbbd4\",\"NetRelease\":528040,\"ServiceState\":1,\"DBVersion\":943,\"Linux\":true}");
            try
            {
                using (var client = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/") })
                {
                    ServerStateInfo state = new ServerStateRemoteService(client).GetServerState();

                    // AbsolutePath leaves out any query, so only the route is compared here.
                    Assert.Equal("/api/ServerState/StateInfo", served.Result);
                    Assert.Equal("26.3.2", state.Version);
                    // The JSON value 1 for ServiceState must read as ServiceState.Ready.
                    // CommitHash and NetRelease are sent but not checked.
                    Assert.Equal(ServiceState.Ready, state.ServiceState);
                    Assert.Equal(943, state.DBVersion);
                    Assert.True(state.Linux);
                }
            }
            finally
            {
                listener.Close();
            }
        }

        [Fact]
        public void Server_error_is_raised_to_the_caller()
        {
            var port = FreePort();
            // The body is a JSON string, and its text must appear in the message of the
            // HttpRequestException.
            var (listener, served) = Serve(port, 500, "\"db is down\"");
            try
            {
                using (var client = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/") })
                {
                    var ex = Assert.Throws<HttpRequestException>(() => new ServerStateRemoteService(client).GetServerState());
                    Assert.Contains("db is down", ex.Message);
                    // Waits for the server task so that the request has finished before finally
                    // closes the listener.
                    served.Wait();
                }
            }
            finally
            {
                listener.Close();
            }
        }
    }
}
