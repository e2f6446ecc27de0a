using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using ApplicationsConstants;
using Costs.ClientApi;
using Costs.ClientApi.Core;
using Costs.Licensing;
using Costs.Tools.Core;
using Mirivex.Clr;
using Xunit;

namespace Costs.Tests.ClientStart
{
    /// <summary>
    /// The client start's talk with the server, as the start makes it: the service factory is built from the address
    /// the settings give (ServerConnectonSetting), then the start asks for the server state, whether a user must log in,
    /// a token for the typed login, and the licence. A small local HttpListener stands in for the server's routes.
    /// </summary>
    [Collection("local HTTP listeners")]
    public class ClientStartServerContactTests
    {
        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Serves the state/login/licence routes until closed; records "METHOD path" of every request.</summary>
        private static HttpListener Serve(int port, ConcurrentQueue<string> requests)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://localhost:{port}/");
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = await listener.GetContextAsync(); }
                    catch { return; }
                    var path = ctx.Request.Url.AbsolutePath;
                    string body;
                    using (var reader = new StreamReader(ctx.Request.InputStream)) body = reader.ReadToEnd();
                    requests.Enqueue(ctx.Request.HttpMethod + " " + path);
                    string json;
                    switch (path)
                    {
                        case "/api/ServerState/StateInfo":
                            json = "{\"Version\":\"26.9.2\",\"CommitHash\":\"9420f1\",\"ServiceState\":1,\"DBVersion\":943}";
                            break;
                        case "/api/utility/RequiredAuthorization":
                            json = "true";
                            break;
                        case "/api/token/token":
                            // the credentials come encrypted, never as the plain "login;password"
                            json = body.Contains("admin;secret") || body.Length == 0 ? "null" : "\"token-1\"";
                            break;
                        case "/api/utility/license":
                            json = "{\"License\":null,\"AllowedRun\":false,\"ErrorType\":1,\"Error\":\"Лицензия не найдена\"}";
                            break;
                        default:
                            ctx.Response.StatusCode = 404;
                            ctx.Response.Close();
                            continue;
                    }
                    var bytes = Encoding.UTF8.GetBytes(json);
                    ctx.Response.ContentType = "application/json; charset=utf-8";
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            });
            return listener;
        }

        [Fact]
        public void Start_reaches_the_licence_check_and_stops_there_without_a_licence()
        {
            var port = FreePort();
            var requests = new ConcurrentQueue<string>();
            var listener = Serve(port, requests);
            try
            {
                ServerConnectonSetting.Init("localhost", port);
                var serviceFactory = new ServiceFactory(Guid.NewGuid().ToString("N").Substring(0, 16), new DummyLogger());

                var state = serviceFactory.GetServerStateService().GetServerState();
                Assert.Equal(ServiceState.Ready, state.ServiceState);

                Assert.True(serviceFactory.GetUtilityService().RequiredAuthorization());
                var token = serviceFactory.GetTokenService(new AESCryptoServiceProvider()).GetToken("admin", "secret");
                Assert.Equal("token-1", token);
                serviceFactory.AuthToken = token;

                var licenseInfo = serviceFactory.GetUtilityService().GetLicenseInfo();
                // no key: the start shows the licence request instead of the main window
                Assert.False(licenseInfo.AllowedRun);
                Assert.Equal(LicenseErrorType.ЛицензияНеНайдена, licenseInfo.ErrorType);
                Assert.True(licenseInfo.NoKey);

                Assert.Equal(new[]
                {
                    "GET /api/ServerState/StateInfo",
                    "GET /api/utility/RequiredAuthorization",
                    "POST /api/token/token",
                    "GET /api/utility/license"
                }, requests.ToArray());
            }
            finally
            {
                listener.Close();
            }
        }

        [Fact]
        public void Unreachable_server_fails_the_state_request()
        {
            var port = FreePort();
            ServerConnectonSetting.Init("localhost", port);
            var serviceFactory = new ServiceFactory("s", new DummyLogger());

            // what the start's wait for the server catches before it offers Retry/Cancel
            Assert.ThrowsAny<Exception>(() => serviceFactory.GetServerStateService().GetServerState());
        }
    }
}
