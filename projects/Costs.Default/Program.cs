/*
 * Starts the desktop client in the same steps as the other entry point, but also lets the first
 * command-line argument override the server port. Old runtime and browser files in the
 * executable's directory are deleted first. Registry flags then choose the TLS protocols and the
 * certificate callback, and the default rebranding factory is installed. The host and port are
 * resolved in three layers: registry, then non-blank app config, then a --port= argument. The
 * result initialises ServerConnectonSetting before the presentation layer starts, and exceptions
 * from that start are shown in a message box.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;

using Costs.KeyValueLib;
using Costs.Presentation;
using Costs.Presentation.Rebranding;

using ApplicationsConstants;

namespace Costs.Default
{
    public class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // Runs first and swallows all errors, so cleanup can never block startup.
            ClearOldVersionFiles();
            SetupSsl();

            RebrandingConfiguration.SetFactory(new DefaultRebrandingFactory());

            var settings = new Costs.Настройки.НастройкиИзРеестра();
            var host = settings.ServerHost;
            var port = settings.ServerPort;

            var дополнительныйХост = ConfigurationManager.AppSettings["AppServerHost"];
            var дополнительныйПорт = ConfigurationManager.AppSettings["AppServerPort"];
            var cefSettings = ConfigurationManager.AppSettings["CefSettings"];
            // Only "true" in any letter case enables logging; an absent key yields null, which
            // compares as false.
            var enableCefLogging = ConfigurationManager.AppSettings["EnableCefLogging"]?.ToLower() == "true";
            var cefLogSeverity = ConfigurationManager.AppSettings["CefLogSeverity"];

            // Blank or whitespace-only config values leave the registry value in place.
            if (!string.IsNullOrWhiteSpace(дополнительныйХост))
            {
                host = дополнительныйХост;
            }
            // int.Parse throws on a non-numeric value, and this runs before the try block, so the
            // error is not shown in the message box.
            if (!string.IsNullOrWhiteSpace(дополнительныйПорт))
            {
                port = int.Parse(дополнительныйПорт);
            }

            // Only args[0] is checked, and only when it starts with exactly "--port=". Example: a
            // registry port of 8080, a config value of "9000" and the argument "--port=9100" give
            // 9100, while "--port=abc" fails TryParse and the port stays 9000.
            if (args.Length > 0 && args[0].StartsWith("--port="))
            {
                int parsedPort;
                if (int.TryParse(args[0].Substring("--port=".Length), out parsedPort))
                {
                    port = parsedPort;
                }
            }

            // Receives the final host and port after all three layers have been applied.
            ServerConnectonSetting.Init(host, port);
            try
            {

                PresentationProgram.Start(cefSettings, enableCefLogging, cefLogSeverity);
            }
            catch (Exception e)
            {
                // Shows the full exception text, including the stack trace, and Main then returns.
                MessageBox.Show(e.ToString(), "Ошибка запуска программы Эконом-Эксперт");
            }
        }

        private static void ClearOldVersionFiles()
        {
            try
            {
                ClearOldVersionFiles_();
            }
            catch(Exception)
            {
            }
        }

        private static void ClearOldVersionFiles_()
        {
            // One file name per line; the empty first and last lines are removed by the split
            // below.
            string data =
@"
api-ms-win-core-console-l1-1-0.dll
api-ms-win-core-console-l1-2-0.dll
api-ms-win-core-datetime-l1-1-0.dll
api-ms-win-core-debug-l1-1-0.dll
api-ms-win-core-errorhandling-l1-1-0.dll
api-ms-win-core-fibers-l1-1-0.dll
api-ms-win-core-file-l1-1-0.dll
api-ms-win-core-file-l1-2-0.dll
api-ms-win-core-file-l2-1-0.dll
api-ms-win-core-handle-l1-1-0.dll
api-ms-win-core-heap-l1-1-0.dll
api-ms-win-core-interlocked-l1-1-0.dll
api-ms-win-core-libraryloader-l1-1-0.dll
api-ms-win-core-localization-l1-2-0.dll
api-ms-win-core-memory-l1-1-0.dll
api-ms-win-core-namedpipe-l1-1-0.dll
api-ms-win-core-processenvironment-l1-1-0.dll
api-ms-win-core-processthreads-l1-1-0.dll
api-ms-win-core-processthreads-l1-1-1.dll
api-ms-win-core-profile-l1-1-0.dll
api-ms-win-core-rtlsupport-l1-1-0.dll
api-ms-win-core-string-l1-1-0.dll
api-ms-win-core-synch-l1-1-0.dll
api-ms-win-core-synch-l1-2-0.dll
api-ms-win-core-sysinfo-l1-1-0.dll
api-ms-win-core-timezone-l1-1-0.dll
api-ms-win-core-util-l1-1-0.dll
API-MS-Win-core-xstate-l2-1-0.dll
api-ms-win-crt-conio-l1-1-0.dll
api-ms-win-crt-convert-l1-1-0.dll
api-ms-win-crt-environment-l1-1-0.dll
api-ms-win-crt-filesystem-l1-1-0.dll
api-ms-win-crt-heap-l1-1-0.dll
api-ms-win-crt-locale-l1-1-0.dll
api-ms-win-crt-math-l1-1-0.dll
api-ms-win-crt-multibyte-l1-1-0.dll
api-ms-win-crt-private-l1-1-0.dll
api-ms-win-crt-process-l1-1-0.dll
api-ms-win-crt-runtime-l1-1-0.dll
api-ms-win-crt-stdio-l1-1-0.dll
api-ms-win-crt-string-l1-1-0.dll
api-ms-win-crt-time-l1-1-0.dll
api-ms-win-crt-utility-l1-1-0.dll
CefSharp.BrowserSubprocess.Core.dll
CefSharp.BrowserSubprocess.exe
CefSharp.Core.Runtime.dll
chrome_100_percent.pak
chrome_200_percent.pak
chrome_elf.dll
concrt140.dll
d3dcompiler_47.dll
icudtl.dat
libcef.dll
libEGL.dll
libGLESv2.dll
msvcp140.dll
msvcp140_1.dll
msvcp140_2.dll
msvcp140_atomic_wait.dll
msvcp140_codecvt_ids.dll
resources.pak
snapshot_blob.bin
ucrtbase.dll
v8_context_snapshot.bin
vccorlib140.dll
vcruntime140.dll
vk_swiftshader.dll
vk_swiftshader_icd.json
vulkan-1.dll
";
            // Paths are resolved against the directory of the entry executable, not the current
            // working directory.
            var fileName = Assembly.GetEntryAssembly().Location;
            var basePath = Path.GetDirectoryName(fileName);

            // Splitting on both '\r' and '\n' with empty entries dropped handles CRLF and LF
            // alike. ToList builds the full path list before any deletion begins.
            var attachments =
                data.Split(new [] {'\r', '\n'}, StringSplitOptions.RemoveEmptyEntries)
                    .Select(x => x.Trim())
                    .Select(x => Path.Combine(basePath, x))
                    .ToList();

            foreach (var path in attachments)
            {
                if (File.Exists(path))
                {
                    // A locked or otherwise undeletable file is skipped and the loop continues
                    // with the next path.
                    try
                    {
                        File.Delete(path);
                    }
                    catch(Exception)
                    {
                    }
                }
            }
        }

        private static void SetupSsl()
        {
            var settings = new KeyValueRegistryStorage();
            // SystemDefault is zero, so each flag OR-ed in below leaves exactly the chosen
            // protocols: with only Tls12 set, mode becomes Tls12.
            var mode = SecurityProtocolType.SystemDefault;

            if(settings.LoadIntValue("Ssl3", 0) != 0)
            {
                mode |= SecurityProtocolType.Ssl3;
            }
            if(settings.LoadIntValue("Tls", 0) != 0)
            {
                mode |= SecurityProtocolType.Tls;
            }
            if(settings.LoadIntValue("Tls11", 0) != 0)
            {
                mode |= SecurityProtocolType.Tls11;
            }
            if(settings.LoadIntValue("Tls12", 0) != 0)
            {
                mode |= SecurityProtocolType.Tls12;
            }

            // With no flag set, the process-wide protocol setting keeps its existing value.
            if(mode != SecurityProtocolType.SystemDefault)
            {
                ServicePointManager.SecurityProtocol = mode;
            }

            // A missing registry value reads as 0. A non-zero one installs a validation callback
            // used by every ServicePointManager connection in the process.
            if(settings.LoadIntValue("AcceptAllCertificates", 0) != 0)
            {
                ServicePointManager.ServerCertificateValidationCallback 
                    = new RemoteCertificateValidationCallback((object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) => errors == SslPolicyErrors.None);
            }
        }
    }
}
