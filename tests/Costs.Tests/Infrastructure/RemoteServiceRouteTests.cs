/*
 * Checks client remote services against a listener that serves one request, comparing the method,
 * path and query they send with the server's routes. It also checks how the services handle the
 * reply. OneShotServer returns an HttpClient pointed at the listener together with a task whose
 * result is the request line it saw. Reading that result waits until the request has been served,
 * and the listener closes itself afterwards. The last test needs no server and checks validation
 * of the Inn field.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading.Tasks;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.ClientApi.Interfaces.PaperDocsGenerator;
using Costs.Domain;
using Xunit;

namespace Costs.Tests.Infrastructure
{
    /// <summary>Client API remote services against a local listener that answers as the server's controller routes do.</summary>
    [Collection("local HTTP listeners")] // Mono's HttpListener: one listener at a time
    public class RemoteServiceRouteTests
    {
        // serves exactly one request: records its method and path with query, answers with the given status and JSON body
        private static (HttpClient client, Task<string> request) OneShotServer(int status, string json)
        {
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
                    // Waits for exactly one request. A second call from the client would find the
                    // listener already closed.
                    var ctx = await listener.GetContextAsync();
                    // PathAndQuery keeps the query string, so parameter names and the casing of
                    // bool values can be asserted.
                    var seen = ctx.Request.HttpMethod + " " + ctx.Request.Url.PathAndQuery;
                    var bytes = Encoding.UTF8.GetBytes(json);
                    ctx.Response.StatusCode = status;
                    ctx.Response.ContentType = "application/json; charset=utf-8";
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                    return seen;
                }
                finally { listener.Close(); }
            });
            return (new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}") }, request);
        }

        [Fact]
        public void Control44_asks_the_data_route_with_the_controllers_parameter_names()
        {
            var (client, request) = OneShotServer(200, "{\"БезКбк\":true,\"Год\":2024,\"СуммаЗакупокСУчётомЭкономии\":1500.5}");
            // Only the customer's Id, 7, reaches the query, where it is sent as zakazchikId.
            var result = new Контроль44RemoteService(client).Get(new Заказчик { Id = 7 }, 2024, true);

            // Kontrol44Controller: [Route("data")] Get(int zakazchikId, int year, bool offKbk)
            Assert.Equal("GET /api/kontrol44/data/?zakazchikId=7&year=2024&offKbk=True", request.Result);
            Assert.True(result.БезКбк);
            // The JSON number 1500.5 must come back as the decimal 1500.5m.
            Assert.Equal(1500.5m, result.СуммаЗакупокСУчётомЭкономии);
        }

        [Fact]
        public void Control44_turns_an_unauthorized_answer_into_a_security_error()
        {
            var (client, request) = OneShotServer(401, "\"token expired\"");
            // A 401 answer must become a SecurityException rather than an HTTP exception.
            Assert.Throws<SecurityException>(() => new Контроль44RemoteService(client).Get(new Заказчик { Id = 7 }, 2024, false));
            // Waiting on the server task makes sure the request was answered and the listener
            // closed before another test in the collection starts its own listener.
            request.Wait();
        }
        [Fact]
        public void Entity_add_posts_to_the_add_route_and_takes_the_servers_id()
        {
            var (client, request) = OneShotServer(200, "{\"Id\":42}");
            var entity = new ИсточникФинансирования();
            // The relative route 'api/FinancingSources' is combined with the client's base
            // address.
            var result = new EntityRemoteService<ИсточникФинансирования>(client, "api/FinancingSources").Add(entity, false);

            // EntityController: [Route("add")] Post(bool ignoreWarnings, T entity)
            Assert.Equal("POST /api/FinancingSources/add?ignoreWarnings=False", request.Result);
            Assert.False(result.IsFail);
            // On success, the Id from the answer (42) is written back into the entity that was
            // passed in.
            Assert.Equal(42, entity.Id);
        }

        [Fact]
        public void Paper_docs_request_rejects_an_inn_whose_check_digit_is_wrong()
        {
            const string innError = "ИНН должен состоять из 10 цифр и иметь корректную контрольную сумму.";
            // The good Inn has surrounding spaces, which validation must accept and trim. The bad
            // Inn differs from it only in the last digit.
            var good = new PaperDocsGeneratorRequest { Inn = " 7707083893 ", Kpp = "773601001" };
            var bad = new PaperDocsGeneratorRequest { Inn = "7707083894", Kpp = "773601001" };

            // Only the Inn message is looked for, so other validation items do not affect this
            // test.
            Assert.DoesNotContain(good.Validate().Items, i => i.Message == innError);
            Assert.Equal("7707083893", good.Inn);
            Assert.Contains(bad.Validate().Items, i => i.Message == innError);
        }
    }
}
