// Stand-in for the outside web services that the server and the client call by URL (the EIS data
// importers, KTRU catalogue, drugs register and prices, suppliers, OKPD2/tech-spec searches,
// standard contracts, licence checker, auth and statistics services, cloud backups, external
// configs, update info, paper-documents generator, scan recognition, EIS upload, web tools).
// This file starts the self-hosted Web API 2 on a localhost address and wires the data store in.
using System;
using System.IO;
using System.Net.Http.Formatting;
using System.Web.Http;
using System.Web.Http.SelfHost;
using Newtonsoft.Json;

namespace ExternalServices
{
    public sealed class ExternalServicesHost : IDisposable
    {
        private readonly HttpSelfHostServer _server;

        public string BaseUrl { get; }
        public DataStore Store { get; }

        private ExternalServicesHost(HttpSelfHostServer server, string baseUrl, DataStore store)
        {
            _server = server;
            BaseUrl = baseUrl;
            Store = store;
        }

        /// <summary>
        /// Starts listening on http://127.0.0.1:port/ (this machine only). dataDir holds the data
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

            var config = new HttpSelfHostConfiguration(baseUrl)
            {
                MaxReceivedMessageSize = 256L * 1024 * 1024,
                MaxBufferSize = int.MaxValue,
                TransferMode = System.ServiceModel.TransferMode.Streamed,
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

            var server = new HttpSelfHostServer(config);
            server.OpenAsync().Wait();
            return new ExternalServicesHost(server, baseUrl, store);
        }

        public void Dispose()
        {
            try
            {
                _server.CloseAsync().Wait();
            }
            finally
            {
                _server.Dispose();
            }
        }
    }
}
