/*
 * Checks that the client's remote services send the route, HTTP method and body the server expects
 * and turn the JSON answer into domain objects. OneShotServer starts an HttpListener on a free
 * loopback port and returns its base address plus a task that serves exactly one request and
 * yields what it received. Each test builds a ServiceFactory on that address, makes one call, then
 * reads the task's result to check both the request and the built objects.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Costs.ClientApi;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Xunit;

namespace Costs.Tests.ClientApi
{
    /// <summary>Remote services made by the client's ServiceFactory, against a local listener answering as the server's controllers do.</summary>
    [Collection("local HTTP listeners")] // Mono's HttpListener: one listener at a time
    public class ServiceFactoryTests
    {
        // serves one request: records "METHOD path body", answers 200 with the given JSON
        private static (Uri uri, Task<string> request) OneShotServer(string json)
        {
            // Port 0 lets the system pick a free port; the TCP listener is stopped at once so
            // HttpListener can bind the same port number.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            var request = Task.Run(async () =>
            {
                try
                {
                    // Only one request is awaited; the finally block closes the listener after it
                    // is served or when an exception is thrown.
                    var ctx = await listener.GetContextAsync();
                    string body;
                    using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    var bytes = Encoding.UTF8.GetBytes(json);
                    ctx.Response.ContentType = "application/json; charset=utf-8";
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                    // With an empty body the record ends in a trailing space, e.g. "GET
                    // /api/notification/all ".
                    return ctx.Request.HttpMethod + " " + ctx.Request.Url.PathAndQuery + " " + body;
                }
                finally { listener.Close(); }
            });
            return (new Uri($"http://127.0.0.1:{port}"), request);
        }

        [Fact]
        public void Supplier_search_posts_the_inn_to_the_find_route_and_builds_a_legal_entity()
        {
            var (uri, request) = OneShotServer("{\"FullName\":\"ООО «Ромашка» ✓\",\"Inn\":\"7707083893\",\"Kpp\":\"773601001\",\"Ip\":false,\"ContactInfo_EMail\":\" info@romashka.ru \"}");

            var поставщик = new ServiceFactory(uri, null).GetSuppliersSearchRemoteService().Find(new SuppliersSearchArgs { Inn = "7707083893" });

            // SuppliersSearchController: [HttpPost, Route("Find")] Find(SuppliersSearchArgs args), prefix api/supplierssearch
            Assert.StartsWith("POST /api/supplierssearch/Find {", request.Result);
            Assert.Contains("\"Inn\":\"7707083893\"", request.Result);
            // The check mark is expected back as "?" while the Cyrillic letters and guillemets
            // survive, and the e-mail below is expected trimmed of its surrounding spaces.
            Assert.Equal("ООО «Ромашка» ?", поставщик.Наименование);
            Assert.Equal("info@romashka.ru", поставщик.КонтактнаяИнформация.ЭлектроннаяПочта);
            Assert.Equal(ТипОрганизацииПоставщика.ЮридическоеЛицо, поставщик.ТипОрганизации);
            Assert.Equal(ГосударствоПоставщика.РоссийскаяФедерация, поставщик.Страна);
            // Neither code appears in the response JSON, so the test expects them to be set on the
            // client side when the supplier is built.
            Assert.Equal("50000", поставщик.ОргПравоваяФормаКод);
            Assert.Equal("16", поставщик.ОКФС);
        }

        [Fact]
        public void Notifications_are_built_as_the_class_their_type_names()
        {
            var (uri, request) = OneShotServer("[{\"NotificationType\":4,\"KeyDate\":\"2025-03-01T00:00:00\"},{\"NotificationType\":2,\"KeyDate\":\"2025-04-01T00:00:00\"},{\"NotificationType\":3,\"KeyDate\":\"2025-05-01T00:00:00\"}]");

            var all = new ServiceFactory(uri, null).GetNotificationService().GetAll();

            // NotificationController: [Route("all")] GetAll(), prefix api/notification
            Assert.Equal("GET /api/notification/all ", request.Result);
            // NotificationType picks the class, in array order: 4 gives the stage notification, 2
            // the plain Уведомление with ОкончаниеЛицензии, and 3 the purchase notification.
            Assert.IsType<УведомлениеПоЗакупкеЭтапПроведения>(all[0]);
            Assert.IsType<Уведомление>(all[1]);
            Assert.Equal(NotificationType.ОкончаниеЛицензии, all[1].NotificationType);
            Assert.IsType<УведомлениеПоЗакупке>(all[2]);
        }
    }
}
