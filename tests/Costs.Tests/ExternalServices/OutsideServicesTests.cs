/*
 * Runs the program's licence, update-information and statistics clients against one HTTP host that
 * is started in-process for the whole test class, and checks what each client returns or sends.
 * xUnit builds OutsideServicesFixture once, hands it to every OutsideServicesTests instance
 * through IClassFixture, and disposes it after the last test. The fixture picks a free loopback
 * port and starts the host on it with a new temporary storage folder. Each test builds its client
 * from the host's BaseUrl. The statistics test then reads back, from the host's store, what
 * arrived under "statistics".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Costs.Licensing.Net;
using Costs.Statistic.Статистика;
using Costs.UpdateUtilititiesLib;
using Mirivex.Clr;
using Xunit;

namespace Costs.Tests.OutsideServices
{
    /// <summary>Starts the outside-services stand-in (stubs/ExternalServices) once on a free localhost port.</summary>
    public sealed class OutsideServicesFixture : IDisposable
    {
        public global::ExternalServices.ExternalServicesHost Host { get; }

        public OutsideServicesFixture()
        {
            // Binding to port 0 makes the system choose a free loopback port. The port is read
            // back and the listener stopped, which frees that port for the host to start on.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // Each fixture run gets its own storage folder under the temp path, named after a
            // fresh GUID.
            Host = global::ExternalServices.ExternalServicesHost.Start(port, storageDir: System.IO.Path.Combine(System.IO.Path.GetTempPath(), "es-tests-" + Guid.NewGuid().ToString("N")));
        }

        public void Dispose() => Host.Dispose();
    }

    public class OutsideServicesTests : IClassFixture<OutsideServicesFixture>
    {
        private readonly OutsideServicesFixture _fixture;

        public OutsideServicesTests(OutsideServicesFixture fixture) => _fixture = fixture;

        /// <summary>
        /// Keeps only error messages, already formatted, so a test can check what a client logged.
        /// Debug and Info are dropped, and WithProperty returns this same log, so property-scoped
        /// logs also record into Errors.
        /// </summary>
        private sealed class RecordingLog : ILog
        {
            public readonly List<string> Errors = new List<string>();
            public void Debug(string message, params object[] args) { }
            public void Info(string message, params object[] args) { }
            /// <summary>
            /// string.Format runs only when arguments are given, so a message that contains braces
            /// but has no arguments is stored unchanged.
            /// </summary>
            public void Error(string message, params object[] args) => Errors.Add(args.Length == 0 ? message : string.Format(message, args));
            public ILog WithProperty(string name, string value) => this;
        }

        [Fact]
        public void Licence_checker_gives_no_key_for_a_licence_or_a_demo()
        {
            var log = new RecordingLog();
            var service = new LicenseGeneratorExternalService(log, _fixture.Host.BaseUrl);

            // Both calls are expected to give null rather than throw. The recorded errors must
            // then include the licence-not-found message.
            Assert.Null(service.GetLicenseKey(Guid.NewGuid().ToString()));
            Assert.Null(service.RegisterDemoAndGetLicenseKey("7714510320"));
            Assert.Contains(log.Errors, e => e.Contains("Лицензия не найдена"));
        }

        [Fact]
        public void Update_info_lists_the_versions_it_ships()
        {
            var service = new UpdatesInfoExternalService(_fixture.Host.BaseUrl + "/updates/updateinfo.xml");

            var items = service.GetUpdateItems("7714510320");

            // Single fails when the version appears zero times or more than once, so this also
            // checks that the list has no duplicate 26.9.2 entry.
            var current = items.Single(x => x.VersionString == "26.9.2");
            Assert.Equal(new DateTime(2026, 10, 26), current.Date);
            Assert.EndsWith("/updates/files/26.9.2/ServerSetup-26.9.2.exe", current.UpdateLink);
            Assert.True(items.Single(x => x.VersionString == "26.10.0").EAP);
        }

        [Fact]
        public void Update_info_from_an_unknown_address_fails_as_unreachable()
        {
            var service = new UpdatesInfoExternalService(_fixture.Host.BaseUrl + "/updates/absent.xml");

            // A missing document on a reachable host is expected to raise the same reason as a
            // server that cannot be reached.
            var error = Assert.Throws<UpdateUtilitiesException>(() => service.GetUpdateItems(null));
            Assert.Equal(UpdateUtilitiesExceptionReason.НеУдалосьСвязатьсяССерверомОбновления, error.Reason);
        }

        [Fact]
        public void Statistics_event_reaches_the_statistics_service_with_its_category_and_action()
        {
            // Event is called inside the using block. The loop below polls the host's store
            // instead of checking once, because the event is not assumed to have arrived when
            // Event returns.
            using (var collector = new MirivexStatisticCollector(_fixture.Host.BaseUrl, "Costs", "client", "s1", new RecordingLog()))
                collector.Event("Info", "ReportOpened", "Smp44");

            // Polls every 100 ms for up to 10 seconds. If nothing with action ReportOpened
            // arrives, sent stays null and the NotNull assert fails.
            var deadline = DateTime.Now.AddSeconds(10);
            global::ExternalServices.Received sent = null;
            while (sent == null && DateTime.Now < deadline)
            {
                sent = _fixture.Host.Store.Received("statistics").FirstOrDefault(x => (string)x.Meta["action"] == "ReportOpened");
                if (sent == null)
                    System.Threading.Thread.Sleep(100);
            }
            Assert.NotNull(sent);
            Assert.Equal("Info", (string)sent.Meta["category"]);
            Assert.Equal("Costs", (string)sent.Meta["application"]);
            // Contains rather than Equal: the stored Label only has to include the label that was
            // passed to Event.
            Assert.Contains("Smp44", (string)sent.Meta["Label"]);
        }
    }
}
