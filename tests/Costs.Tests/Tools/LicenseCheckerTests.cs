/*
 * Runs the license checker's CanUpdate against a config file whose ServiceUrl points to a one-shot
 * HTTP server on localhost, changing only the body that server returns. The helper writes the
 * config, serves one request whose key query parameter must be "Base64Key", and returns
 * CanUpdate's answer. A malformed stored key surfaces as LicenseNotFoundException.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Costs.Licensing;
using Xunit;

namespace Costs.Tests.Tools
{
    public class LicenseCheckerTests
    {
        [Fact]
        public void NoStoredKeyAllowsTheUpdate()
        {
            // the server's api/keyvalues/get answers JSON null when no key is stored
            Assert.True(CanUpdateWithServerAnswer("null"));
        }

        [Fact]
        public void MalformedStoredKeyIsRefused()
        {
            Assert.Throws<LicenseNotFoundException>(() => CanUpdateWithServerAnswer("\"not a key\""));
        }

        /// <summary>
        /// Each call makes its own port, temp folder and listener, so the two tests share no state.
        /// </summary>
        private static bool CanUpdateWithServerAnswer(string body)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var dir = Path.Combine(Path.GetTempPath(), "lc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var config = Path.Combine(dir, "Эконом-Эксперт.exe.config");
            File.WriteAllText(config,
                "<configuration><applicationSettings><Costs.Presentation.Properties.Settings>" +
                "<setting name=\"ServiceUrl\" serializeAs=\"String\"><value>http://localhost:" + port + "</value></setting>" +
                "</Costs.Presentation.Properties.Settings></applicationSettings></configuration>");

            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://localhost:" + port + "/");
                listener.Start();
                var serving = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    // If this assertion fails it faults the serving task, and the Wait in finally
                    // then rethrows that failure.
                    Assert.Equal("Base64Key", context.Request.QueryString["key"]);
                    var bytes = Encoding.UTF8.GetBytes(body);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                });
                try
                {
                    return Costs.LicenseChecker.Program.CanUpdate(config);
                }
                finally
                {
                    // Waiting for the server task before deleting the folder lets the response
                    // finish; the timeout caps how long a request that never arrives can hold the
                    // test.
                    serving.Wait(TimeSpan.FromSeconds(10));
                    Directory.Delete(dir, true);
                }
            }
        }
    }
}
