// Stand-in for the outside web services that the server and the client call by URL (the EIS data
// importers, KTRU catalogue, drugs register and prices, suppliers, OKPD2/tech-spec searches,
// standard contracts, licence checker, auth and statistics services, cloud backups, external
// configs, update info, paper-documents generator, scan recognition, EIS upload, web tools).
// This file hosts the Web API 2 controllers on a loopback-only HttpListener (127.0.0.1 and
// localhost) and wires the data store in. HttpListener carries the requests into Web API's own
// HttpServer pipeline; Mono's WCF-based self-host answered each request only after about a second
// and now and then stalled, which the callers' timeouts and the tests could not live with.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Dispatcher;
using Newtonsoft.Json;

namespace ExternalServices
{
    public sealed class ExternalServicesHost : IDisposable
    {
        private readonly HttpListener _listener;
        private readonly HttpMessageInvoker _invoker;
        private readonly CancellationTokenSource _stop = new CancellationTokenSource();

        public string BaseUrl { get; }
        public DataStore Store { get; }

        private ExternalServicesHost(HttpListener listener, HttpServer server, string baseUrl, DataStore store)
        {
            _listener = listener;
            _invoker = new HttpMessageInvoker(server, disposeHandler: true);
            BaseUrl = baseUrl;
            Store = store;
        }

        /// <summary>
        /// Starts listening on http://127.0.0.1:port/ and http://localhost:port/ (this machine only).
        /// dataDir holds the data files (default: Data beside the program); storageDir keeps what
        /// the services receive.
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

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Prefixes.Add($"http://localhost:{port}/");
            listener.Start();

            var host = new ExternalServicesHost(listener, new HttpServer(Configure(store)), baseUrl, store);
            Task.Run(host.AcceptLoop);
            return host;
        }

        private static HttpConfiguration Configure(DataStore store)
        {
            var config = new HttpConfiguration { IncludeErrorDetailPolicy = IncludeErrorDetailPolicy.Always };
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
            // Controllers are looked for in this assembly only: scanning every assembly of a host process (a test run)
            // overflowed Mono's stack on ZstdSharp's types.
            config.Services.Replace(typeof(IAssembliesResolver), new OwnAssemblyResolver());
            config.EnsureInitialized();
            return config;
        }

        private sealed class OwnAssemblyResolver : IAssembliesResolver
        {
            public ICollection<System.Reflection.Assembly> GetAssemblies() => new[] { typeof(ExternalServicesHost).Assembly };
        }

        private async Task AcceptLoop()
        {
            while (!_stop.IsCancellationRequested)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception) when (_stop.IsCancellationRequested || !_listener.IsListening)
                {
                    return;
                }
                catch (HttpListenerException)
                {
                    continue;
                }
                var _ = Task.Run(() => Handle(context));
            }
        }

        private static readonly HashSet<string> SkippedHeaders = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "Content-Length", "Content-Type", "Transfer-Encoding", "Connection", "Keep-Alive" };

        /// <summary>Carries one request into Web API and its answer back to the caller.</summary>
        private async Task Handle(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                var body = new MemoryStream();
                await context.Request.InputStream.CopyToAsync(body).ConfigureAwait(false);
                var request = new HttpRequestMessage(new HttpMethod(context.Request.HttpMethod), context.Request.Url)
                {
                    Content = new ByteArrayContent(body.ToArray()),
                };
                foreach (string name in context.Request.Headers)
                {
                    var values = context.Request.Headers.GetValues(name);
                    if (!request.Headers.TryAddWithoutValidation(name, values))
                        request.Content.Headers.TryAddWithoutValidation(name, values);
                }

                using (var answer = await _invoker.SendAsync(request, _stop.Token).ConfigureAwait(false))
                {
                    response.StatusCode = (int)answer.StatusCode;
                    if (!string.IsNullOrEmpty(answer.ReasonPhrase))
                        response.StatusDescription = answer.ReasonPhrase;
                    var headers = answer.Headers.AsEnumerable();
                    if (answer.Content != null)
                        headers = headers.Concat(answer.Content.Headers);
                    foreach (var header in headers.Where(h => !SkippedHeaders.Contains(h.Key)))
                        response.Headers.Add(header.Key, string.Join(", ", header.Value));
                    var bytes = answer.Content == null ? new byte[0] : await answer.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if (answer.Content?.Headers.ContentType != null)
                        response.ContentType = answer.Content.Headers.ContentType.ToString();
                    response.ContentLength64 = context.Request.HttpMethod == "HEAD" ? 0 : bytes.Length;
                    if (context.Request.HttpMethod != "HEAD")
                        await response.OutputStream.WriteAsync(bytes, 0, bytes.Length).ConfigureAwait(false);
                }
            }
            catch (Exception error)
            {
                try
                {
                    response.StatusCode = 500;
                    var bytes = System.Text.Encoding.UTF8.GetBytes(error.ToString());
                    response.ContentType = "text/plain; charset=utf-8";
                    response.ContentLength64 = bytes.Length;
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                catch (Exception)
                {
                    // the caller has gone; nothing to answer
                }
            }
            finally
            {
                try
                {
                    response.Close();
                }
                catch (Exception)
                {
                    // the caller has gone
                }
            }
        }

        public void Dispose()
        {
            _stop.Cancel();
            try
            {
                _listener.Stop();
                _listener.Close();
            }
            finally
            {
                _invoker.Dispose();
            }
        }
    }
}
