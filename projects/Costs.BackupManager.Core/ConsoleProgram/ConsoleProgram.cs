/*
 * Command-line entry point that creates one backup. It logs the arguments, initialises database
 * connectivity, and prints usage and fails when no arguments are given; otherwise it loads the
 * config. The --print-folder-path option only prints the backup folder. Otherwise a mode and the
 * --with-docs flag are read from the arguments, and a Backuper is built and run. Any exception
 * from the backup is logged, recorded in BackupStatusStorage and turned into exit code -1.
 */
using Costs.Infrastructure;
using Costs.DbConnectivity;
using Mirivex.Clr;
using System;
using System.Linq;
using System.Threading;

namespace Costs.BackupManager.Core.ConsoleProgram
{
    public static class ConsoleProgram
    {
        private static ILog log = new NLogLogger(NLog.LogManager.GetCurrentClassLogger());

        private const string defaultConnectionString = @"Database=costs; Data Source=localhost; User Id=root; Password=<password>; Port = 3309; MinimumPoolSize = 1";

        public static int ConsoleMain(string[] args)
        {
            log.Info("Запуск программы. Аргументы: {0}", string.Join(",", args));
            // Init comes before everything else because the Backuper below is built from the
            // ConnectionString and MysqlToolsSettings of this static configuration.
            CostsDbConnectivityConfiguration.Init(defaultConnectionString, log);
            if (args.Length == 0)
            {
                log.Error("Не указаны аргументы");
                Console.WriteLine(@"Варианты вызова: режим [опции]
Допустимые режимы:
    manual - создается резервная копия в папке для резервных копий; Режим можно использовать для создания резервных копий из командной строки.
             Рекомендуется использовать графическую утилиту.
    daily  - создается резервная копия в подпапке Auto папки резервных копий. 
             Старые резервные копии для текущего дня недели удаляются, кроме среды. Старая копия для среды перемещается в подпапку Auto\Weekly.
             В имени файла присутствует номер дня недели;
             Режим используется в планировщике заданий.
    auto  - создается резервная копия в подпапке Auto папки резервных копий. 
             Режим используется инсталлятором.
Допустимые опции:
    --with-docs - в резервную копию включаются файлы документов
    --print-folder-path - вывести путь к папке резервных копий и завершить выполнение программы.
");
                return -1;
            }
            var cfg = ServiceCreator.singleton.GetConfigManager().LoadConfig();
            // The folder-path option is checked before the mode is parsed, so it wins over any
            // mode given with it and no backup is made.
            bool isPrintingBackupsFolder = args.Any(x => x.Equals("--print-folder-path", StringComparison.OrdinalIgnoreCase));
            if (isPrintingBackupsFolder)
            {
                Console.Write(cfg.backupFolder);
                return 0;
            }
            Backuper.Mode mode;
            // Modes are tested in a fixed order, so daily beats auto and auto beats manual: the
            // arguments "auto daily" give Daily. Arguments that name no mode, such as only
            // --with-docs, fall back to Manual.
            if (args.Any(x => x.Equals("daily", StringComparison.OrdinalIgnoreCase)))
            {
                mode = Backuper.Mode.Daily;
            }
            else if (args.Any(x => x.Equals("auto", StringComparison.OrdinalIgnoreCase)))
            {
                mode = Backuper.Mode.Auto;
            }
            else if (args.Any(x => x.Equals("manual", StringComparison.OrdinalIgnoreCase)))
            {
                mode = Backuper.Mode.Manual;
            }
            else
            {
                mode = Backuper.Mode.Manual;
            }

            bool withDocs = args.Any(x => x.Equals("--with-docs", StringComparison.OrdinalIgnoreCase));
            var bmCfg = BackupManagerSettingsReader.ReadAppConfig();
            // The config is loaded once above, and the lambda hands Backuper that same object on
            // every call.
            var backuper = new Backuper(() => cfg, bmCfg, CostsDbConnectivityConfiguration.MysqlToolsSettings, mode, CostsDbConnectivityConfiguration.ConnectionString, log);
            var cancellationCtl = new CancellationTokenSource();
            try
            {
                // GetLicenseИнн returns null instead of throwing when the lookup fails, so the
                // backup still goes ahead.
                backuper.CreateBackup(withDocs, "", Utils.GetLicenseИнн(log), cancellationCtl.Token);
            }
            catch (Exception ex)
            {
                log.Error("{0}", ex);
                BackupStatusStorage.IsBackupFailed = true;
                return -1;
            }
            log.Info("Программа завершена");
            return 0;
        }
    }
}
