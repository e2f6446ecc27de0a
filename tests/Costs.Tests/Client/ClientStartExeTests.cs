using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Costs.Domain.Security;
using Costs.Infrastructure.Repositories.Security;
using Costs.Infrastructure.Настройки;
using Costs.KeyValueLib;
using Costs.Server.Repositories;
using Costs.Server.Security;
using Costs.Tests.Server;
using Costs.Tools.Core;
using Mirivex.Domain;
using Unity;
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

        /// <summary>The windows on the display, with their names (xwininfo, from x11-utils).</summary>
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

        /// <summary>Starts the client exe against the test server, with a home of its own (settings, registry).</summary>
        private Process StartClient(string home)
        {
            var exe = ClientExe();
            var info = new ProcessStartInfo("mono", $"Costs.Default.exe --port={new Uri(server.BaseUrl).Port}")
            {
                WorkingDirectory = Path.GetDirectoryName(exe),
                UseShellExecute = false,
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["HOME"] = home;
            return Process.Start(info);
        }

        private static string WaitForWindow(Process client, string name)
        {
            var end = DateTime.UtcNow + TimeSpan.FromMinutes(2);
            string names = "";
            while (DateTime.UtcNow < end && !client.HasExited)
            {
                names = WindowNames();
                if (names.Contains("\"" + name + "\""))
                    break;
                Thread.Sleep(500);
            }
            Assert.False(client.HasExited, "the client ended before the window " + name);
            Assert.Contains("\"" + name + "\"", names);
            return names;
        }

        private static void Stop(Process client, string home)
        {
            if (!client.HasExited)
                client.Kill();
            client.WaitForExit(10000);
            client.Dispose();
            try { Directory.Delete(home, true); } catch (IOException) { }
        }

        private static string NewHome()
        {
            var home = Path.Combine(Path.GetTempPath(), "client-home-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(home);
            return home;
        }

        [Fact]
        public void Client_exe_reaches_the_licence_request_dialog_when_the_server_holds_no_licence()
        {
            var home = NewHome();
            var client = StartClient(home);
            try
            {
                // the dialog with its key box (its title can be listed before its boxes)
                var names = WaitForWindow(client, "Ключ:");
                Assert.Contains("\"Лицензия\"", names);
            }
            finally
            {
                Stop(client, home);
            }
        }

        internal static void Xdotool(string args)
        {
            using (var p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }))
                p.WaitForExit();
            Thread.Sleep(500); // the client takes the input in
        }

        [Fact]
        public void When_the_server_asks_for_a_login_the_start_signs_the_user_in_and_goes_on_to_the_licence_check()
        {
            // a user as the users' screen stores one, and access control switched on as the support form does
            var uowFactory = server.Container.Resolve<IUnitOfWorkFactory>();
            var repository = new SecurityUserRepository();
            var users = new SecurityUserRepositoryWrapper(repository, new УникальностьValidator<SecurityUser>(repository, false, x => x.Login));
            var login = "starter" + Guid.NewGuid().ToString("N").Substring(0, 4);
            using (var uow = uowFactory.Create())
            using (var transaction = uow.BeginTransaction(TransactionMode.Inherits))
            {
                var added = users.Add(uow, new SecurityUser { Login = login, Sid = Guid.NewGuid().ToString(),
                    PasswordHash = new PasswordHashProvider().GetHash("start-pass1"), IsAdministrator = true }, true);
                Assert.False(added.IsFail);
                transaction.Commit();
            }
            var storage = server.Container.Resolve<IKeyValueStorage>();
            var settings = new ModuleSettings(storage) { СистемаОграниченияДоступа = true };
            settings.SaveTo(storage);
            var home = NewHome();
            var client = StartClient(home);
            try
            {
                var names = WaitForWindow(client, "Вход в программу");
                Assert.DoesNotContain("\"Лицензия\"", names);

                // typed in as a user does: a click into each field of the dialog (its own fixed layout), then Enter
                Thread.Sleep(2000); // the dialog mapped and its fields in place
                var window = WindowNames().Split('\n').Last(l => l.Contains("\"Вход в программу\"")).Trim().Split(' ')[0];
                Xdotool($"mousemove --window {window} 150 23 click 1");
                Xdotool($"type --delay 30 {login}");
                Xdotool($"mousemove --window {window} 150 57 click 1");
                Xdotool("type --delay 30 start-pass1");
                Xdotool("key Return");

                // signed in, the start goes on (its requests carry the token) to the licence check
                WaitForWindow(client, "Лицензия");
            }
            finally
            {
                Stop(client, home);
                settings.СистемаОграниченияДоступа = false;
                settings.SaveTo(storage);
            }
        }
    }
}
