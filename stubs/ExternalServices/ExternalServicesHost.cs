// Stand-in for the outside web services that the server and the client call by URL (the EIS data
// importers, KTRU catalogue, drugs register and prices, suppliers, OKPD2/tech-spec searches,
// standard contracts, licence checker, auth and statistics services, cloud backups, external
// configs, update info, paper-documents generator, scan recognition, EIS upload, web tools).
// This file starts the self-hosted Web API 2 on a localhost address and wires the data store in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http.Formatting;
using System.Web.Http;
using System.Web.Http.SelfHost;
using Newtonsoft.Json;

namespace ExternalServices
{
    public sealed class ExternalServicesHost : IDisposable
    {
        private readonly List<HttpSelfHostServer> _servers;

        public string BaseUrl { get; }
        public DataStore Store { get; }

        private ExternalServicesHost(List<HttpSelfHostServer> servers, string baseUrl, DataStore store)
        {
            _servers = servers;
            BaseUrl = baseUrl;
            Store = store;
        }

        /// <summary>
        /// Starts listening on http://127.0.0.1:port/ and http://localhost:port/ (this machine only). dataDir holds the data
        /// files (default: Data beside the program); storageDir keeps what the services receive.
        /// </summary>
        public static ExternalServicesHost Start(int port, string dataDir = null, string storageDir = null)
        {
            var baseUrl = $"http://127.0.0.1:{port}";
            // CodeBase, not Location: test runners run a shadow copy without the Data folder beside it.
            var exeDir = Path.GetDirectoryName(new Uri(typeof(ExternalServicesHost).Assembly.CodeBase).LocalPath);
            dataDir = string.IsNullOrEmpty(dataDir) ? Path.Combine(exeDir, "Data") : dataDir;
            storageDir = string.IsNullOrEmpty(storageDir)
                ? Path.Combine(Path.GetTempPath(), "ExternalServices-" + port)
                : storageDir;
            var store = new DataStore(dataDir, storageDir, baseUrl);

            // One server per host name, both on the loopback address only: exact host matching
            // keeps the listener off other addresses, and a second server answers "localhost".
            var servers = new List<HttpSelfHostServer>();
            foreach (var host in new[] { "127.0.0.1", "localhost" })
            {
                var server = new HttpSelfHostServer(Configure($"http://{host}:{port}", store));
                try
                {
                    server.OpenAsync().Wait();
                    servers.Add(server);
                }
                catch (Exception) when (servers.Count > 0)
                {
                    server.Dispose();   // "localhost" is a convenience; 127.0.0.1 is enough
                }
            }
            return new ExternalServicesHost(servers, baseUrl, store);
        }

        private static HttpSelfHostConfiguration Configure(string baseUrl, DataStore store)
        {
            var config = new HttpSelfHostConfiguration(baseUrl)
            {
                MaxReceivedMessageSize = 256L * 1024 * 1024,
                MaxBufferSize = int.MaxValue,
                TransferMode = System.ServiceModel.TransferMode.Streamed,
                HostNameComparisonMode = System.ServiceModel.HostNameComparisonMode.Exact,
                IncludeErrorDetailPolicy = IncludeErrorDetailPolicy.Always,
            };
            config.MapHttpAttributeRoutes();
            config.Formatters.Clear();
            config.Formatters.Add(new JsonMediaTypeFormatter
            {
                SerializerSettings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Include,
                    DateFormatString = "yyyy-MM-dd'T'HH:mm:ss",
                }
            });
            config.Properties[typeof(DataStore)] = store;
            config.EnsureInitialized();
            return config;
        }

        public void Dispose()
        {
            foreach (var server in _servers)
            {
                try
                {
                    server.CloseAsync().Wait();
                }
                finally
                {
                    server.Dispose();
                }
            }
        }
    }
}
