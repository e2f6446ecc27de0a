/*
 * Covers two parts of the tool launcher. RegistryHelper.IsInstalled is tested with a temporary
 * entry under the current user's Uninstall key whose InstallLocation points at a temp folder
 * holding the tool's exe. The second test runs DownloadForm in a message loop against a one-shot
 * HTTP server on localhost that serves 200000 random bytes. It then checks the file written to the
 * download directory.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using ToolLauncher;
using Xunit;

namespace Costs.Tests.Tools
{
    public class ToolLauncherTests
    {
        private const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

        [Fact]
        public void FindsToolInstalledUnderCurrentUserUninstallKey()
        {
            var dir = Path.Combine(Path.GetTempPath(), "tl-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var exe = Path.Combine(dir, "AeroAdmin.exe");
            File.WriteAllText(exe, "x");
            var entryName = "AeroAdmin_CostsTests";
            // Both names here are lower case, yet the returned path must be the mixed-case file on
            // disk.
            var programInfo = new ProgramInfo { ProgramName = "aeroadmin", ExeName = "aeroadmin" };
            try
            {
                using (var uninstall = Registry.CurrentUser.CreateSubKey(UninstallKey))
                using (var entry = uninstall.CreateSubKey(entryName))
                {
                    // InstallLocation is stored wrapped in double quotes while the expected path
                    // has none, so IsInstalled has to cope with the quotes.
                    entry.SetValue("InstallLocation", "\"" + dir + "\"");
                }

                string path;
                Assert.True(RegistryHelper.IsInstalled(programInfo, out path));
                Assert.Equal(exe, path);

                // With the registry entry still present but the exe deleted, IsInstalled must
                // return false; the entry alone is not enough.
                File.Delete(exe);
                Assert.False(RegistryHelper.IsInstalled(programInfo, out path));
            }
            finally
            {
                using (var uninstall = Registry.CurrentUser.OpenSubKey(UninstallKey, true))
                {
                    // Passing false keeps DeleteSubKeyTree from throwing when the entry is already
                    // gone, and ?. covers an Uninstall key that cannot be opened.
                    uninstall?.DeleteSubKeyTree(entryName, false);
                }
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void DownloadsTheToolWithTheProgressWindowFromItsAddress()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var dir = Path.Combine(Path.GetTempPath(), "tl-" + Guid.NewGuid().ToString("N"));
            var tool = new byte[200000];
            // A fixed seed gives the same bytes on every run, so the byte-for-byte comparison at
            // the end is repeatable.
            new Random(1).NextBytes(tool);
            var siteInfo = new SiteInfo
            {
                DownloadUrlCommon = "http://localhost:" + port + "/remote-help/AeroAdmin.exe",
                OpenInBrowserDownloadPage = "http://localhost:" + port + "/remote-help/",
                DownloadDirectory = dir
            };
            siteInfo.ValidateStringsAndSetUri();

            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://localhost:" + port + "/");
                listener.Start();
                var serving = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    Assert.Equal("/remote-help/AeroAdmin.exe", context.Request.Url.AbsolutePath);
                    context.Response.ContentLength64 = tool.Length;
                    context.Response.OutputStream.Write(tool, 0, tool.Length);
                    context.Response.Close();
                });
                try
                {
                    // the download's await continuations come back through Mono's one static synchronization control,
                    // made on the first UI thread of the process: made again on this thread, as the program has one
                    var marshal = new Control();
                    marshal.CreateControl();
                    // The lookup uses ?. so that nothing is set when the runtime has no such
                    // private field.
                    typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)?.SetValue(null, marshal);
                    using (var form = new DownloadForm("aeroadmin", siteInfo))
                    using (var watchdog = new System.Windows.Forms.Timer { Interval = 60000 })
                    {
                        // a download that never ends would keep the window open: fail instead of hanging
                        watchdog.Tick += (s, e) => form.Close();
                        watchdog.Start();
                        // Application.Run pumps messages on this thread until the form closes,
                        // which is where the download's continuations run.
                        Application.Run(form);
                        Assert.True(form.DownloadSucceeded);
                    }
                    serving.Wait(TimeSpan.FromSeconds(10));
                    // The test never creates dir, so the download itself creates the folder and
                    // names the file after the URL's last segment.
                    Assert.Equal(Path.Combine(dir, "AeroAdmin.exe"), siteInfo.FileName);
                    Assert.Equal(tool, File.ReadAllBytes(siteInfo.FileName));
                }
                finally
                {
                    if (Directory.Exists(dir)) Directory.Delete(dir, true);
                }
            }
        }
    }
}
