using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Costs.Tests.Server;
using Xunit;

namespace Costs.Tests.Client
{
    /// <summary>
    /// C01, the client's start as a user makes it: the client exe, pointed at the test server by its --port argument,
    /// goes through splash, server wait, update check and login question to the licence check, which (the server holds
    /// no licence) shows the licence request dialog. The windows are read off the X display the test runs under.
    /// </summary>
    [Collection(ServerCollection.Name)]
    public class ClientStartExeTests
    {
        private readonly ServerFixture server;

        public ClientStartExeTests(ServerFixture server) => this.server = server;

        private static string ClientExe()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Costs.sln")))
                dir = dir.Parent;
            Assert.NotNull(dir);
            return Path.Combine(dir.FullName, "projects", "Costs.Default", "bin", "Debug", "net48", "Costs.Default.exe");
        }

        /// <summary>The names of the windows on the display (xwininfo, from x11-utils).</summary>
        internal static string WindowNames()
        {
            var info = new ProcessStartInfo("xwininfo", "-root -tree")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true,
                StandardOutputEncoding = System.Text.Encoding.UTF8
            };
            using (var p = Process.Start(info))
            {
                var text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }

        [Fact]
        public void Client_exe_reaches_the_licence_request_dialog_when_the_server_holds_no_licence()
        {
            var exe = ClientExe();
            var info = new ProcessStartInfo("mono", $"Costs.Default.exe --port={new Uri(server.BaseUrl).Port}")
            {
                WorkingDirectory = Path.GetDirectoryName(exe),
                UseShellExecute = false,
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var client = Process.Start(info))
            {
                try
                {
                    var end = DateTime.UtcNow + TimeSpan.FromMinutes(2);
                    string names = "";
                    while (DateTime.UtcNow < end && !client.HasExited)
                    {
                        names = WindowNames();
                        if (names.Contains("\"Лицензия\""))
                            break;
                        Thread.Sleep(500);
                    }
                    Assert.False(client.HasExited, "the client ended before the licence dialog");
                    Assert.Contains("\"Лицензия\"", names);
                    // the dialog shows what the server says about the missing licence
                    Assert.Contains("Ключ:", names);
                }
                finally
                {
                    if (!client.HasExited)
                        client.Kill();
                    client.WaitForExit(10000);
                }
            }
        }
    }
}
