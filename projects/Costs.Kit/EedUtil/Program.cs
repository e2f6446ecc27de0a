/*
 * Command-line kit that, depending on a single flag, packs logs into a dated zip archive in an
 * EEDLogs folder on the desktop, or opens the client installer address obtained from the server.
 * Main takes the flags from ParseArgs, prepares the output folder and file name, then runs the
 * first matching command in a fixed order. Installer addresses come from GetClientDistrUrl through
 * an HTTP client built from registry settings. Bad arguments, a help request or any exception end
 * the process with exit code -1.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using Costs.EedUtil.Scripts;
using Costs.Настройки;
using Fclp;
using Newtonsoft.Json;

namespace Costs.EedUtil
{
    class Program
    {
        const int ERROR_SUCCESS = 0;
        const int ERROR_FAIL = -1;

        static void Main(string[] args)
        {
            var parsedArgs = ParseArgs(args);
            // ParseArgs returns null both for a help request and for parse errors, so both end
            // here with the failure code.
            if (parsedArgs == null)
            {
                // если неверные аргументы или запрошена помощь
                Environment.Exit(ERROR_FAIL);
            }

            // The two archive commands write different archives, so asking for both is refused
            // before anything is created.
            if (parsedArgs.CreateClientLogsArchive && parsedArgs.CreateAllLogsArchive)
            {
                Environment.Exit(ERROR_FAIL);
            }
            
            // Only the date goes into the name, so a second run on the same day targets the same
            // file, which is deleted below first.
            var dateStr = DateTime.Now.ToString("yyyy-MM-dd");
            var zipName = parsedArgs.CreateAllLogsArchive
                ? $"eedAllLogs-{dateStr}.zip"
                : $"eedClientLogs-{dateStr}.zip";

            try
            {
                // The folder is created and a same-named archive deleted before the command is
                // chosen, so this also happens for the download commands.
                var rootPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "EEDLogs");
                if (!Directory.Exists(rootPath))
                {
                    Directory.CreateDirectory(rootPath);
                }
                var outputFile = Path.Combine(rootPath, zipName);
                if (File.Exists(outputFile))
                {
                    File.Delete(outputFile);
                }

                // Commands are tried in this order and only the first set flag runs; with both
                // installer flags the Linux one wins. With no flag set, nothing runs and Main
                // returns normally.
                if (parsedArgs.CreateAllLogsArchive)
                {
                    new CreateAllLogsArchiveScript().Run(outputFile);
                    // Explorer opens the folder only on Windows; elsewhere the archive is just
                    // left there.
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT) System.Diagnostics.Process.Start("explorer.exe", rootPath);
                }
                else if (parsedArgs.CreateClientLogsArchive)
                {
                    new CreateClientLogsArchiveScript().Run(outputFile);
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT) System.Diagnostics.Process.Start("explorer.exe", rootPath);
                }
                else if (parsedArgs.DownloadClientLinuxInstaller)
                {
                    System.Diagnostics.Process.Start(GetClientLinuxDistrUrl());
                }
                else if (parsedArgs.DownloadClientWindowsInstaller)
                {
                    System.Diagnostics.Process.Start(GetClientWindowsDistrUrl());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                Environment.Exit(ERROR_FAIL);
            }
        }

        // Пример аргументов для вызова из АРМа Администратора БД : CostsKit.exe -CreateClientLogsArchive true
        private static AppArgs ParseArgs(string[] args)
        {
            var p = new FluentCommandLineParser<AppArgs>();

            // Option names match regardless of case, so -createclientlogsarchive works as well.
            p.IsCaseSensitive = false;

            // Empty arguments also count as a help request, so a run without arguments prints the
            // option list and exits with failure.
            p.SetupHelp("help", "?", "h")
              .UseForEmptyArgs()
              .WithHeader("use: Costs.Kit.exe --command\r\nCommands:\r\n")
              .Callback(x => Console.WriteLine(x));

            p.Setup(arg => arg.CreateAllLogsArchive)
                .As("CreateAllLogsArchive")
                .SetDefault(false)
                .WithDescription("Создать архив с логами и конфигурационными данными сервера и клиента");
            
            p.Setup(arg => arg.CreateClientLogsArchive)
                .As("CreateClientLogsArchive")
                .SetDefault(false)
                .WithDescription("Создать архив с логами и конфигурационными данными клиента");
            
            p.Setup(arg => arg.DownloadClientLinuxInstaller)
                .As("DownloadClientLinuxInstaller")
                .SetDefault(false)
                .WithDescription("Скачать инсталлятор клиента для linux (в wine)");
            
            p.Setup(arg => arg.DownloadClientWindowsInstaller)
                .As("DownloadClientWindowsInstaller")
                .SetDefault(false)
                .WithDescription("Скачать инсталлятор клиента для Windows)");

            var result = p.Parse(args);

            if (result.HelpCalled)
            {
                return null;
            }

            if (result.HasErrors)
            {
                Console.WriteLine(result.ErrorText);
                return null;
            }

            return p.Object;
        }

        private static string GetClientLinuxDistrUrl()
        {
            return GetClientDistrUrl("linux");
        }

        private static string GetClientWindowsDistrUrl()
        {
            return GetClientDistrUrl("win");
        }

        private static string GetClientDistrUrl(string os)
        {
            // Blocks on the request. The relative path resolves against the base address from
            // CreateHttpClient, and the JSON string literal in the reply is unquoted by the
            // deserializer.
            var response = CreateHttpClient().GetStringAsync("api/UpdateInfo/GetClientSetupUrl?os=" + os).GetAwaiter().GetResult();
            return JsonConvert.DeserializeObject<string>(response);
        }

        private static HttpClient CreateHttpClient()
        {
            var settings = new НастройкиИзРеестра();
            var host = settings.ServerHost;
            var port = settings.ServerPort;
            // Host and port come from the registry-backed settings, and the scheme is always plain
            // http.
            var baseAddress = new Uri(string.Format("http://{0}:{1}", host, port));
            var client = new HttpClient { BaseAddress = baseAddress };
            client.DefaultRequestHeaders.Accept.Clear();
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.TryAddWithoutValidation("Connection", "close");
            return client;
        }
    }
}
