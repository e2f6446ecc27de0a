/*
 * Starts the desktop client. It first deletes a fixed set of runtime and browser files from the
 * executable's directory, then applies TLS settings read from registry flags and installs the
 * default rebranding factory. The server host and port start from the registry, and non-blank app
 * config values override them. The result initialises the shared connection setting before the
 * presentation layer starts with the browser options from config. Failures from the presentation
 * start are shown in a message box instead of escaping Main.
 */
using Costs.KeyValueLib;
using Costs.Настройки;
using Costs.Presentation.Rebranding;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Costs.Default
{
    /// <summary>
    /// Класс точки входа в программу.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Точка входа в программу.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Runs before anything else and swallows every error, so a failed cleanup never stops
            // startup.
            ClearOldVersionFiles();
            SetupSsl();
            RebrandingConfiguration.SetFactory(new DefaultRebrandingFactory());
            var реестр = new Costs.Настройки.НастройкиИзРеестра();
            string serverHost = реестр.ServerHost;
            int serverPort = реестр.ServerPort;
            var config = System.Configuration.ConfigurationManager.AppSettings;
            string serverHostFromConfig = config["AppServerHost"];
            string serverPortFromConfig = config["AppServerPort"];
            string cefSettings = config["CefSettings"];
            // Only the text "true", in any letter case, enables logging; a missing key gives null
            // and so false.
            bool enableCefLogging = config["EnableCefLogging"]?.ToLower() == "true";
            string cefLogSeverity = config["CefLogSeverity"];

            // A config value replaces the registry value only when it is non-blank; an empty or
            // whitespace-only value keeps the registry setting.
            if (!string.IsNullOrWhiteSpace(serverHostFromConfig))
                serverHost = serverHostFromConfig;
            // int.Parse throws on a non-numeric port, and this runs outside the try block below,
            // so that error is not shown in the message box.
            if (!string.IsNullOrWhiteSpace(serverPortFromConfig))
                serverPort = int.Parse(serverPortFromConfig);
            ApplicationsConstants.ServerConnectonSetting.Init(serverHost, serverPort);

            try
            {
                Presentation.Program.Start(cefSettings, enableCefLogging, cefLogSeverity);
            }
            catch (Exception ex)
            {
                // Any exception from starting the presentation layer lands here: its full text,
                // including the stack trace, is shown and Main then returns.
                MessageBox.Show(ex.ToString(), "Ошибка запуска программы Эконом-Эксперт");
            }
        }

        private static void ClearOldVersionFiles()
        {
            try
            {
                ClearOldVersionFiles_();
            }
            catch { }
        }

        private static void ClearOldVersionFiles_()
        {
            // One file name per line; the leading and trailing blank lines vanish in the split
            // below.
            string FileNames =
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
            // Splitting on both '\r' and '\n' with empty entries removed handles either
            // line-ending style, since the empty piece between CR and LF is discarded. Each name
            // is trimmed and joined to the executable's directory.
            var filesToDelete = FileNames
                .Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim())
                .Select(x => System.IO.Path.Combine(AppDirectory, x));

            foreach (var file in filesToDelete)
            {
                if (System.IO.File.Exists(file))
                {
                    // A file that exists but cannot be deleted, for example because it is locked,
                    // is skipped and the loop goes on to the next name.
                    try
                    {
                        System.IO.File.Delete(file);
                    }
                    catch { }
                }
            }
        }

        private static string AppDirectory
        {
            get
            {
                // Recomputed on each access, and the lazy Select above reads it once per file
                // name.
                var assemblyLocation = System.Reflection.Assembly.GetEntryAssembly().Location;
                var directory = System.IO.Path.GetDirectoryName(assemblyLocation);
                return directory;
            }
        }

        private static void SetupSsl()
        {
            var storage = new KeyValueRegistryStorage();

            // SystemDefault is zero, so OR-ing flags into it leaves only the flags that are set:
            // with Tls11 and Tls12 flagged, protocols becomes Tls11 | Tls12.
            var protocols = SecurityProtocolType.SystemDefault;
            if (storage.LoadIntValue("Ssl3", 0) != 0)
                protocols |= SecurityProtocolType.Ssl3;
            if (storage.LoadIntValue("Tls", 0) != 0)
                protocols |= SecurityProtocolType.Tls;
            if (storage.LoadIntValue("Tls11", 0) != 0)
                protocols |= SecurityProtocolType.Tls11;
            if (storage.LoadIntValue("Tls12", 0) != 0)
                protocols |= SecurityProtocolType.Tls12;
            // When no registry flag is set, the process-wide protocol setting is left as it was.
            if (protocols != SecurityProtocolType.SystemDefault)
                ServicePointManager.SecurityProtocol = protocols;

            // A non-zero flag installs a validation callback for every ServicePointManager
            // connection in the process; a missing value reads as 0.
            if (storage.LoadIntValue("AcceptAllCertificates", 0) != 0)
            {
                ServicePointManager.ServerCertificateValidationCallback =
                    (object obj, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
                    => errors == SslPolicyErrors.None;
            }
        }
    }
}
