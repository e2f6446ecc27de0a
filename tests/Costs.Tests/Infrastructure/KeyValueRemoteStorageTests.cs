/*
 * Runs a minimal key-value HTTP server on a free loopback port and checks that storages from
 * ServiceFactoryReduced save values with PUT and read them back with GET. The server loop runs on
 * a background task and shares the dictionary and the last Authorization header with the test
 * thread. Cancelling the token and closing the listener in finally ends the loop: the pending
 * GetContextAsync then throws and the catch returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Costs.ClientApi;
using Xunit;

namespace Costs.Tests.Infrastructure
{
    [Collection("local HTTP listeners")] // Mono's HttpListener: one listener at a time
    public class KeyValueRemoteStorageTests
    {
        [Fact]
        public void Values_saved_through_the_client_factory_are_read_back_from_the_server()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();

            // a small key-value server: PUT api/KeyValues/update?key=..  GET api/KeyValues/get?key=..
            var store = new Dictionary<string, string>();
            // Overwritten on every request, so the final assertion sees the header of the last
            // call made.
            string authorization = null;
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            var cts = new CancellationTokenSource();
            var server = Task.Run(async () =>
            {
                while (!cts.IsCancellationRequested)
                {
                    HttpListenerContext ctx;
                    try { ctx = await listener.GetContextAsync(); } catch { return; }
                    authorization = ctx.Request.Headers["Authorization"];
                    var key = ctx.Request.QueryString["key"];
                    // The default body is the JSON literal null. It is also sent with the 204
                    // answer to a PUT and with the 404 for unknown routes.
                    string body = "null";
                    if (ctx.Request.HttpMethod == "PUT" && ctx.Request.Url.AbsolutePath == "/api/KeyValues/update")
                    {
                        using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                            store[key] = Newtonsoft.Json.JsonConvert.DeserializeObject<string>(r.ReadToEnd());
                        ctx.Response.StatusCode = 204;
                    }
                    else if (ctx.Request.HttpMethod == "GET" && ctx.Request.Url.AbsolutePath == "/api/KeyValues/get")
                    {
                        // A missing key is answered with JSON null and status 200, which the
                        // client must read as a null value.
                        body = Newtonsoft.Json.JsonConvert.SerializeObject(store.TryGetValue(key, out var v) ? v : null);
                        ctx.Response.StatusCode = 200;
                    }
                    else
                    {
                        ctx.Response.StatusCode = 404;
                    }
                    var bytes = Encoding.UTF8.GetBytes(body);
                    ctx.Response.ContentType = "application/json; charset=utf-8";
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            });
            try
            {
                // The token set here must arrive as the 'Bearer t0ken' header that is checked at
                // the end.
                var factory = new ServiceFactoryReduced(new Uri($"http://127.0.0.1:{port}")) { AuthToken = "t0ken" };
                var storage = factory.GetKeyValueStorage();

                storage.SaveKeyValue("ИспользуемыйЗакон", "ФЗ_223");
                storage.SaveIntValue("СледующийНомерГенерации", 12);

                // A second storage from the same factory has to fetch the values from the server,
                // not from the first instance.
                var reread = factory.GetKeyValueStorage();
                Assert.Equal("ФЗ_223", reread.LoadValue("ИспользуемыйЗакон"));
                Assert.Equal(12, reread.LoadIntValue("СледующийНомерГенерации", 0));
                Assert.Null(reread.LoadValue("нет такого"));
                Assert.Equal("Bearer t0ken", authorization);
            }
            finally
            {
                cts.Cancel();
                listener.Close();
            }
        }
    }
}
