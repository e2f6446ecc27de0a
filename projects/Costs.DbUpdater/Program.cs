/*
 * Parses a verb from the command line and sends it to UpdateTools: updatedb applies migrations,
 * script generates migration SQL, and createdb produces a database creation script. Each handler
 * returns the process exit code. All of them share the static Log, which wraps the NLog "Main"
 * logger.
 */
using System;
using System.Runtime.InteropServices;
using Mirivex.Helpers;
using Mirivex.Clr;

using Costs.DbConnectivity;
using Costs.Infrastructure;
using CommandLine;
using Updates;

namespace Costs.DbUpdater
{
    public class Program
    {
        static NLog.ILogger _nlogger;
        public static NLog.ILogger NLogger => _nlogger ?? (_nlogger = NLog.LogManager.GetLogger("Main"));

        /// <summary>
        /// Static initializers run in textual order, so _log is still null here; the expression
        /// builds the NLogLogger from NLogger and stores it in both fields.
        /// </summary>
        public static Mirivex.Clr.ILog Log = _log ?? (_log = new NLogLogger(NLogger));
        static Mirivex.Clr.ILog _log;

        /// <summary>
        /// Win32 ShowWindow command value that hides the window.
        /// </summary>
        private const int SW_HIDE = 0;
        [DllImport("kernel32.dll")]
        private static extern IntPtr GetConsoleWindow();

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        private static void HideConsoleWindow()
        {
            // no Windows console to hide where kernel32/user32 are absent (Mono off Windows)
            if (Environment.OSVersion.Platform == PlatformID.Unix) return;
            var handle = GetConsoleWindow();
            ShowWindow(handle, SW_HIDE);
        }

        [CommandLine.Verb("updatedb", HelpText = "Обновить базу данных с помощью найденых миграций")]
        class DbUpdateOptions
        {
            [Option(HelpText = "Скрыть окно консоли", Default = false)]
            public bool Silent { get; set; }
        }

        [CommandLine.Verb("script", Hidden = false, HelpText = "(ТОЛЬКО ДЛЯ РАЗРАБОТЧИКОВ) Сгенерировать SQL миграции на основе разницы схем")]
        class DbScriptOptions
        {
        }

        [CommandLine.Verb("createdb", Hidden = false, HelpText = "Сгенерировать скрипт создания базы данных")]
        class DbCreateOptions
        {
            [Option("dbname", HelpText = "Имя схемы", Default = "costs")]
            public string SchemaName { get; set; }

            [Option("output", HelpText = "Имя файла для записи")]
            public string OutputFile { get; set; }
        }

        [STAThread]
        static int Main(string[] args)
        {
            // MapResult picks the lambda that matches the parsed verb's options type. Any parse
            // error, including a missing or unknown verb, goes to the last lambda and exits with
            // 1.
            return CommandLine.Parser.Default.ParseArguments<DbUpdateOptions, DbScriptOptions, DbCreateOptions>(args)
                .MapResult(
                    (DbUpdateOptions o) => UpdateDatabase(o),
                    (DbScriptOptions o) => ScriptDatabaseUpdate(o),
                    (DbCreateOptions o) => InitDatabase(o),
                    (errs) =>
                    {
                        Log.Error("no arguments specified");

                        return 1;
                    });
        }

        private static int ScriptDatabaseUpdate(DbScriptOptions o)
        {
            try
            {
                UpdateTools.ScriptDatabaseUpdate(Log);
            }
            catch (Exception ex)
            {
                // Exceptions from scripting are logged in full and mapped to exit code 3, which is
                // distinct from the parse-error code 1.
                Log.Error("Exception: {0}", ex.ToString());

                return 3;
            }

            return 0;
        }

        private static int UpdateDatabase(DbUpdateOptions o)
        {
            if (o.Silent)
            {
                // Скроем окно консоли
                HideConsoleWindow();
            }

            Log.Info("Smart update started. Version {0}. Target DB version:{1}", "26.3.2+6bbbd4", 779);
            // Unlike the script verb, exceptions here are not caught, so they propagate out of
            // Main instead of producing an exit code.
            UpdateTools.UpdateDatabase(Log);

            // сообщу, какую строку подключения использовал обновлятор
            Log.Info("Была использована строка подключения: '{0}'", CostsConnectionStringTransformer.HidePassword(CostsDbConnectivityConfiguration.ConnectionString));

            return 0;
        }

        /// <summary>
        /// OutputFile has no default, so it is null when --output is omitted, while SchemaName
        /// falls back to "costs".
        /// </summary>
        private static int InitDatabase(DbCreateOptions o)
        {
            // инициалзиировать базу данных - создать скрипт
            UpdateTools.InitDatabase(o.SchemaName, o.OutputFile, Log);

            return 0;
        }
    }
}
