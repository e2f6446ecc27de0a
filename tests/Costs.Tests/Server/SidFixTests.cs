/*
 * One test stands up a one-shot HttpListener on a loopback port and points
 * ЗагрузкаКонтракта44ExternalService at it through ImportersServiceUrl. It then runs the stage
 * check over two local stages and compares the result's flag and returned stages. The listener
 * task hands back the request's path and query, so the test also confirms which URL the service
 * asked for.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Costs.Domain.Контракты;
using Costs.Server.Core;
using Costs.Server.ExternalServices;
using Costs.Server.SidFix;
using Xunit;

namespace Costs.Tests.Server
{
    /// <summary>
    /// S06: the contract's execution stages are checked against the last EIS version of the contract
    /// (the importers service's api/Contract/GetContract, answered here on 127.0.0.1): a local stage
    /// without its EIS sid makes the stages not current, and the EIS stages come back in end-date
    /// order with their sids.
    /// </summary>
    [Collection("local HTTP listeners")]
    public class SidFixTests
    {
        /// <summary>
        /// The EIS document lists the stage ending 2026-12-31 before the one ending 2026-06-30, so
        /// the asserted order 101, 102 differs from the order in the document.
        /// </summary>
        private const string Contract =
            "{\"export\":{\"@xmlns\":\"http://zakupki.gov.ru/oos/export/1\",\"@xmlns:t\":\"http://zakupki.gov.ru/oos/types/1\"," +
            "\"contract\":{\"@schemeVersion\":\"15.0\",\"t:regNum\":\"3771451032026001000\",\"t:executionPeriod\":{\"t:startDate\":\"2026-02-02\"," +
            "\"t:stages\":{\"t:stage\":[" +
            "{\"t:endDate\":\"2026-12-31\",\"t:sid\":\"102\",\"t:externalSid\":\"E2\",\"t:startDate\":\"2026-07-01\"}," +
            "{\"t:endDate\":\"2026-06-30\",\"t:sid\":\"101\",\"t:externalSid\":\"E1\",\"t:startDate\":\"2026-02-02\"}]}}}}}";

        [Fact]
        public async Task Local_stage_without_its_eis_sid_is_not_current_and_eis_stages_come_back()
        {
            // Binding port 0 lets the OS pick a free port; the listener is stopped only to read
            // that number for the HttpListener prefix.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            // The task answers exactly one request with the Contract JSON and returns that
            // request's path and query for the assertion below.
            var served = Task.Run(async () =>
            {
                var ctx = await listener.GetContextAsync();
                var body = Encoding.UTF8.GetBytes(Contract);
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
                return ctx.Request.Url.PathAndQuery;
            });
            try
            {
                var service = new ПроверкаАктуальностиСидовЭтаповИсполненияКонтрактаService(new ЗагрузкаКонтракта44ExternalService(
                    new CostsServerOptions { ImportersServiceUrl = $"http://127.0.0.1:{port}/" }, new DefaultHttpClientFactory()));
                // The first local stage matches EIS stage 101/E1; the second has E2 but no SID,
                // the case the test expects to make the stages not current.
                var местные = new[]
                {
                    new ЭтапИсполненияВКонтракте { SID = 101, ExternalSid = "E1", StartDate = new DateTime(2026, 2, 2), EndDate = new DateTime(2026, 6, 30) },
                    new ЭтапИсполненияВКонтракте { ExternalSid = "E2", StartDate = new DateTime(2026, 7, 1), EndDate = new DateTime(2026, 12, 31) },
                };

                var result = await service.Проверить("3771451032026001000", местные);

                // The bounded wait fails the test after 30 s if the service never called, instead
                // of blocking on served.Result.
                Assert.True(served.Wait(TimeSpan.FromSeconds(30)));
                Assert.Equal("/api/Contract/GetContract?contractRegNum=3771451032026001000", served.Result);
                Assert.Null(result.Exception);
                Assert.False(result.Актуальны);
                // SIDs compare as long? because local stages may lack one; both returned stages
                // carry their EIS sids, ordered by end date (2026-06-30 before 2026-12-31).
                Assert.Equal(new long?[] { 101, 102 }, result.АктуальныеЭтапыИсполнения.Select(x => x.SID).ToArray());
                Assert.Equal(new[] { "E1", "E2" }, result.АктуальныеЭтапыИсполнения.Select(x => x.ExternalSid).ToArray());
            }
            finally
            {
                // Stopping in finally releases the port even when an assertion throws.
                listener.Stop();
            }
        }
    }
}
