using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Costs.ClientApi.Core;
using Costs.Server;
using Costs.Tools.Core;
using MySqlConnector;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Unity;
using Xunit;
using static Costs.ServiceControl.WinServiceUtils;

namespace Costs.Tests.Server
{
    /// <summary>
    /// Starts the API server in-process on a free port over a fresh test database, prepared from the
    /// updater's init script (Updates.Resources.costs.sql) the way the DB updater's createdb does;
    /// the server's own NH configuration is pointed at that database.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        public const string Socket = "Server=/run/mysqld/mysqld.sock;Protocol=Unix;User Id=root;";
        public readonly string DbName = "costs_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        public readonly string BaseUrl;
        public readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromMinutes(2) };
        /// <summary>The server's container (what its controllers and background tasks resolve).</summary>
        public readonly UnityContainer Container = new UnityContainer();
        /// <summary>The outside-services stand-in the server's service addresses point at.</summary>
        public readonly ExternalServices.ExternalServicesHost Outside;
        private readonly CostsService service;

        public ServerFixture()
        {
            using (var conn = new MySqlConnection(Socket))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = DBUpdater.CostsScriptReader.GetInitScript(DbName);
                    cmd.ExecuteNonQuery();
                }
            }

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseUrl = $"http://localhost:{port}/";
            Http.BaseAddress = new Uri(BaseUrl);
            Outside = ExternalServices.ExternalServicesHost.Start(FreePort());

            var log = new Costs.Infrastructure.NLogLogger("server-tests");
            // the server's own NH configuration, pointed at the test database
            var builder = UnitOfWorkFactoryBuilder.CreateConfigurationBuilder(log);
            // (its connection string's own options kept, as the GUID format of the workplaces' BINARY(16) column)
            builder.ConnectionString = new MySqlConnectionStringBuilder(builder.ConnectionString)
                { Server = "/run/mysqld/mysqld.sock", ConnectionProtocol = MySqlConnectionProtocol.UnixSocket, UserID = "root", Password = "", Database = DbName }.ConnectionString;
            var uowFactory = new Costs.NH.NHUnitOfWorkFactory(builder.Build(), log);

            service = new CostsService(port, uowFactory, log, Container, new UnityCostsDiContainer(Container),
                new ServiceStarterParameters(5, 60, 10, 60) { NotStart = true }, null, dontRunBackgroundTasks: true);
            // the server's plain-SQL queries (Dapper) take the connection string from the same place NH's came from
            Container.RegisterInstance<Costs.DbConnectivity.ICostsConnectionStringProvider>(new TestDbConnectionString(builder.ConnectionString));
            // the test host has no app.config: the outside-service addresses go to the stand-in, as the shipped config has them
            var options = (Costs.Server.Core.CostsServerOptions)Container.Resolve<Costs.Server.ICostsServerOptions>();
            var outside = Outside.BaseUrl + "/";
            options.ImportersServiceUrl = options.KtruUrl = options.DrugsUrl = options.DrugsPricesUrl = options.DrugsSupplierServiceUrl =
                options.OKPDSuppliersServiceUrl = options.OKPDSearchServiceUrl = options.SuppliersSearchServiceUrl =
                options.TZSearchServiceUrl = options.StandartContractsUrl = options.LeadsServicesUrl =
                options.PaperDocsGeneratorServiceUrl = options.ScanRecognitionServiceUrl = options.LicenseCheckerUrl =
                options.CostsAuthServiceUrl = options.BackupStorageServiceUrl = options.ExternalConfigsUrl = outside;
            options.UpdateInfoServerURLCosts = outside + "updates/updateinfo.xml";
            options.EEOnlineBaseUrl = options.EEOnlineRusBaseUrl = outside + "eeo";
            service.Start();
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public JToken Get(string path)
        {
            var response = Http.GetAsync(BaseUrl + path).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JToken.Parse(response.Content.ReadAsStringAsync().Result);
        }

        public HttpResponseMessage Send(HttpMethod method, string path, object body, string token = null)
        {
            var request = new HttpRequestMessage(method, BaseUrl + path)
            {
                Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")
            };
            if (token != null)
                request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);
            return Http.SendAsync(request).Result;
        }

        public void Dispose()
        {
            Http.Dispose();
            service.Dispose();
            Outside.Dispose();
            using (var conn = new MySqlConnection(Socket))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = $"DROP DATABASE IF EXISTS `{DbName}`";
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }

    /// <summary>The test database's connection string, where the server's start (CostsDbConnectivityConfiguration) has the installed one.</summary>
    internal sealed class TestDbConnectionString : Costs.DbConnectivity.ICostsConnectionStringProvider
    {
        public TestDbConnectionString(string connectionString) => ConnectionString = connectionString;
        public string ConnectionString { get; }
    }

    /// <summary>One server for the classes that drive it over HTTP: each started server keeps Mono thread-pool
    /// threads for its listener, and a third one starved the later tests' own HTTP downloads.</summary>
    [CollectionDefinition(Name)]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
        public const string Name = "server over HTTP";
    }

    [Collection(ServerCollection.Name)]
    public class ServerStartTests
    {
        private readonly ServerFixture server;

        public ServerStartTests(ServerFixture server) => this.server = server;

        [Fact]
        public void Server_reaches_working_state_at_the_database_version_it_checks()
        {
            var state = server.Get("api/ServerState/StateInfo");
            Assert.Equal((int)ServiceState.Working, (int)state["ServiceState"]);
            Assert.Equal(779, (int)state["DBVersion"]);
        }

        [Fact]
        public void Key_value_written_through_the_api_reads_back()
        {
            var put = server.Send(HttpMethod.Put, "api/KeyValues/update?key=ServerTestKey", "значение 1");
            Assert.True(put.IsSuccessStatusCode, put.ToString());
            Assert.Equal("значение 1", (string)server.Get("api/KeyValues/get?key=ServerTestKey"));
        }

        [Fact]
        public void A_body_the_action_never_reads_leaves_the_kept_alive_connection_fit_for_the_next_request()
        {
            // the customer card asks for the plan-schedules of two years in a row; Mono's HttpClient sends the "" body
            // of each chunked, its last chunk ("0") apart, and that chunk had been taken for the next request line
            new Costs.ClientApi.ServerInteraction.Services.TenderPlan20RemoteService(server.Http).GetEISTenderPlans(2025, "03623000087");
            using (var tcp = new TcpClient("127.0.0.1", new Uri(server.BaseUrl).Port))
            {
                var stream = tcp.GetStream();
                // what comes back until the text "until" (without it: for 2 s, time enough for the server's answer)
                string Send(string text, string until)
                {
                    var bytes = Encoding.ASCII.GetBytes(text);
                    stream.Write(bytes, 0, bytes.Length);
                    var answer = "";
                    for (var i = 0; i < (until == null ? 20 : 100) && (until == null || !answer.Contains(until)); i++)
                    {
                        Thread.Sleep(100);
                        var got = new byte[tcp.Available];
                        if (got.Length > 0)
                            answer += Encoding.ASCII.GetString(got, 0, stream.Read(got, 0, got.Length));
                    }
                    return answer;
                }
                Send("POST /api/tenderplan20eis/ImportTenderPlans20OrgYear?year=2026&organizationId=03623000087 HTTP/1.1\r\nHost: localhost\r\n" +
                     "Content-Type: application/json\r\nTransfer-Encoding: chunked\r\n\r\n2\r\n\"\"\r\n", null);
                Send("0\r\n\r\n", "\r\n0\r\n\r\n");
                Assert.Contains("\"DBVersion\":779", Send("GET /api/ServerState/StateInfo HTTP/1.1\r\nHost: localhost\r\n\r\n", "DBVersion"));
            }
        }

        [Fact]
        public void Licence_endpoint_reports_no_licence_on_a_fresh_install()
        {
            var info = server.Get("api/utility/License");
            // LicenseInfo.AllowedRun; the server's JSON leaves out default values, so a refusal may come without it
            Assert.False((bool?)info["AllowedRun"] ?? false);
        }

        [Fact]
        public void Workplace_a_client_start_registers_is_stored_under_its_guid_and_found_by_it_on_the_next_start()
        {
            // every client start registers its workplace (НастройкиОценкиЛояльности) through this service: a GUID not
            // found among the stored workplaces is added, a known one has its last connection moved on
            var service = new Costs.ClientApi.ServerInteraction.Services.WorkingPlaceRemoteService(server.Http);
            var guid = Guid.NewGuid();
            service.UpdateLastConnectionDateTime(guid);
            var stored = Assert.Single(service.GetAll(), x => x.WorkingPlaceGUID == guid);

            service.UpdateLastConnectionDateTime(guid);
            var again = Assert.Single(service.GetAll(), x => x.WorkingPlaceGUID == guid);
            Assert.Equal(stored.Id, again.Id);
            Assert.True(again.LastConnectionDateTime >= stored.LastConnectionDateTime);
        }

        [Fact]
        public void Token_for_a_registered_user_opens_the_api_and_a_wrong_password_gets_none()
        {
            var add = server.Send(HttpMethod.Post, "api/SecurityUser/add?ignoreWarnings=true",
                new { Login = "tester", Password = "секрет", IsAdministrator = true });
            Assert.True(add.IsSuccessStatusCode, add.Content.ReadAsStringAsync().Result);

            var crypto = new AESCryptoServiceProvider();
            var token = JToken.Parse(server.Send(HttpMethod.Post, "api/token/token", crypto.Encrypt("tester;секрет"))
                .Content.ReadAsStringAsync().Result);
            Assert.Equal(JTokenType.String, token.Type);
            var wrong = JToken.Parse(server.Send(HttpMethod.Post, "api/token/token", crypto.Encrypt("tester;другой"))
                .Content.ReadAsStringAsync().Result);
            Assert.Equal(JTokenType.Null, wrong.Type);
        }
    }
}
