/*
 * Starts the backup manager: it enables visual styles, logs the launch and any arguments through
 * an NLog-backed logger, and runs the main form, returning 0 once that form closes.
 */
namespace Costs.BackupManager {
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Costs.BackupManager.Ui;
    using Costs.Infrastructure;
    using NLog;
    using Mirivex.Clr;

    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
		    // Matches case-insensitively and keeps the whole argument with its prefix; null when
		    // no argument matches.
		    var fileName = args.FirstOrDefault(x => x.StartsWith("--fileName=", StringComparison.OrdinalIgnoreCase));
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ILog log = new NLogLogger(LogManager.GetCurrentClassLogger());

            if (args != null && args.Any())
            {
                log.Info("Запуск. args:{0}", string.Join("\r\n", args));
            }
            else
            {
                log.Info("Запуск");
            }

            Application.Run(new MainForm(log) { FileNameParam = fileName });

            return 0;
        }
    }
}
