/*
 * Starts a remote-help tool named by the first command-line argument. Main fills the static tool
 * table from app settings and looks the name up. It first tries an installed copy found through
 * RegistryHelper, and only when none is found does it show DownloadForm to fetch the installer and
 * then run the downloaded file. Each step writes to ToolLauncherLogger, and any unexpected
 * exception ends as one log entry and an error box instead of an unhandled crash.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace ToolLauncher
{
    internal static class Program
    {
        /// <summary>
        /// Filled once by CreateHelpToolsInfo before the lookup in Main; the default string
        /// comparer is case-sensitive, so "AnyDesk" counts as an unknown name.
        /// </summary>
        static readonly Dictionary<string, HelpToolInfo> _helpToolInfoDictionary = new Dictionary<string, HelpToolInfo>();
        
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for the download form and the message
        /// boxes.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // The table is built and validated before the arguments are checked, so an
                // exception from reading or validating settings reaches the catch below even when
                // only the usage text would be printed.
                CreateHelpToolsInfo();
                if (args.Length == 0)
                {
                    Console.WriteLine("Usage:");
                    Console.WriteLine("Toollauncher <toolname>");
                    Console.WriteLine("Possible values of toolname: aeroadmin, rudesktop, anydesk, assistant");
                    return;
                }

                // Only the first argument is used; any further arguments are ignored.
                var helpToolName = args[0];
                ToolLauncherLogger.Write("Запрошен запуск средства удаленной помощи: " + helpToolName + ".");

                HelpToolInfo helpToolInfo;
                // An unknown name is printed and logged, and the program exits without an error
                // box.
                if (!_helpToolInfoDictionary.TryGetValue(helpToolName, out helpToolInfo))
                {
                    Console.WriteLine("Unknown tool: {0}", helpToolName);
                    ToolLauncherLogger.Write("Неизвестное средство удаленной помощи: " + helpToolName + ".");
                    return;
                }

                // An installed copy takes precedence, and a download is attempted only when the
                // lookup returns false.
                if (!TryLaunchAlreadyInstalledHelpTool(helpToolInfo.ProgramInfo))
                {
                    DownloadFromSiteAndLaunch(helpToolName, helpToolInfo.SiteInfo);
                }
            }
            catch (Exception ex)
            {
                // Any exception from building the table, looking the tool up, downloading or
                // launching ends here; after logging and the box, Main returns normally.
                ToolLauncherLogger.WriteException("Непредвиденная ошибка ToolLauncher.", ex);
                MessageBox.Show("Не удалось запустить средство удаленной помощи. Подробности сохранены в журнале ToolLauncher.",
                                "Удаленная помощь",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this may run only once per process.
        /// </summary>
        private static void CreateHelpToolsInfo()
        {
            var aeroAdmin = new HelpToolInfo
                            {
                                SiteInfo = new SiteInfo
                                           {
                                               DownloadUrlCommon = ConfigurationManager.AppSettings["AeroAdminDownloadUrl"],
                                               OpenInBrowserDownloadPage = ConfigurationManager.AppSettings["AeroAdminDownloadPage"]
                                           },
                                ProgramInfo = new ProgramInfo
                                              {
                                                  ProgramName = "aeroadmin",
                                                  ExeName = "aeroadmin"
                                              }
                            };

            // Instead of one common URL, this tool supplies separate 32-bit and 64-bit download
            // URLs; which one becomes NeededUri is decided by SiteInfo.ValidateStringsAndSetUri.
            var ruDesktop = new HelpToolInfo
                            {
                                SiteInfo = new SiteInfo
                                           {
                                               DownloadUrlx32 = 
                                                   ConfigurationManager.AppSettings["RuDesktopDownloadUrlx32"],
                                               DownloadUrlx64 =
                                                   ConfigurationManager.AppSettings["RuDesktopDownloadUrlx64"],
                                               OpenInBrowserDownloadPage = ConfigurationManager.AppSettings["RuDesktopDownloadPage"]
                                           },
                                ProgramInfo = new ProgramInfo
                                              {
                                                  ProgramName = "rudesktop",
                                                  ExeName = "rudesktop"
                                              }
                            };

            var anyDesk = new HelpToolInfo
                          {
                              SiteInfo = new SiteInfo
                                         {
                                             DownloadUrlCommon = ConfigurationManager.AppSettings["AnyDeskDownloadUrl"],
                                             OpenInBrowserDownloadPage = ConfigurationManager.AppSettings["AnyDeskDownloadPage"]
                                         },
                              ProgramInfo = new ProgramInfo
                                            {
                                                ProgramName = "anydesk",
                                                ExeName = "anydesk"
                                            }
                          };

            _helpToolInfoDictionary.Add("aeroadmin", aeroAdmin);
            _helpToolInfoDictionary.Add("rudesktop", ruDesktop);
            _helpToolInfoDictionary.Add("anydesk", anyDesk);
            AddAssistantToolInfoAndValidate();
        }

        /// <summary>
        /// Unlike the other three tools, this one fixes the download file name and a directory
        /// under the user's local application data. Its ProgramInfo has no ProgramName, only the
        /// exe name with FindExeInAnyUninstallEntry set, which RegistryHelper.IsInstalled receives.
        /// </summary>
        private static void AddAssistantToolInfoAndValidate()
        {
            var assistant = new HelpToolInfo
                            {
                                SiteInfo = new SiteInfo
                                           {
                                               DownloadUrlCommon =
                                                   ConfigurationManager.AppSettings["AssistantDownloadUrl"],
                                               DownloadFileName = "assistant-7.0-install.exe",
                                               DownloadDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Solteno\Эконом Эксперт. Договоры\downloads"),
                                               OpenInBrowserDownloadPage =
                                                   ConfigurationManager.AppSettings["AssistantDownloadPage"]
                                           },
                                ProgramInfo = new ProgramInfo
                                              {
                                                  ExeName = "Assistant_run.exe",
                                                  FindExeInAnyUninstallEntry = true
                                              }
                            };

            // Added before the loop so that its settings are validated together with the other
            // three tools.
            _helpToolInfoDictionary.Add("assistant", assistant);
            //валидируем строки и определяем необходимый uri
            foreach (var helpToolInfo in _helpToolInfoDictionary.Values)
            {
                helpToolInfo.SiteInfo.ValidateStringsAndSetUri();
            }
        }

        /// <summary>
        /// Returns true whenever an installed file was found, even if starting it then failed,
        /// because LaunchTool handles Process.Start failures itself.
        /// </summary>
        private static bool TryLaunchAlreadyInstalledHelpTool(ProgramInfo programInfo)
        {
            string absolutePath;
            var isInstalled = RegistryHelper.IsInstalled(programInfo, out absolutePath);
            if (isInstalled)
            {
                ToolLauncherLogger.Write("Найден установленный файл: " + absolutePath + ".");
                LaunchTool(absolutePath);
                return isInstalled;
            }

            ToolLauncherLogger.Write("Установленный файл " + programInfo.ExeName + " не найден в uninstall-записях.");
            return isInstalled;
        }

        private static void DownloadFromSiteAndLaunch(string helpToolName, SiteInfo siteInfo)
        {
            ToolLauncherLogger.Write(string.Format("Начата загрузка {0} по адресу {1} в файл {2}.",
                                                   helpToolName,
                                                   siteInfo.NeededUri,
                                                   siteInfo.FileName));

            // Both calls must come before the first window is created, and
            // SetCompatibleTextRenderingDefault throws if a window already exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (var downloadForm = new DownloadForm(helpToolName, siteInfo))
            {
                // Runs the form as the application's message loop and blocks until the form
                // closes.
                Application.Run(downloadForm);
                // A cancelled or failed download launches nothing; the form is disposed as the
                // using block is left.
                if (!downloadForm.DownloadSucceeded)
                {
                    ToolLauncherLogger.Write("Загрузка " + helpToolName + " не завершена. Запуск файла " + siteInfo.FileName +
                                             " отменен.");
                    return;
                }
            }

            ToolLauncherLogger.Write("Проверка загруженного файла: " + siteInfo.FileName + ".");
            // The same FileName that the download was logged with is the file started.
            LaunchDownloadedTool(siteInfo.FileName);
        }

        private static void LaunchDownloadedTool(string fileName)
        {
            // A missing downloaded file is skipped without logging or an error box.
            if (File.Exists(fileName))
            {
                ToolLauncherLogger.Write("Запуск загруженного файла: " + fileName + ".");
                LaunchTool(fileName);
            }
        }

        private static void LaunchTool(string absolutePath)
        {
            // Throws for a missing file, and that exception reaches the catch in Main; this check
            // is what protects the installed-copy path.
            if (!File.Exists(absolutePath))
            {
                throw new Exception("Failed to find file '" + absolutePath + "'");
            }

            // Start failures are logged and shown here and not rethrown, so Main's catch does not
            // show a second box.
            try
            {
                Process.Start(absolutePath);
                ToolLauncherLogger.Write("Процесс успешно запущен: " + absolutePath + ".");
            }
            catch (Exception ex)
            {
                ToolLauncherLogger.WriteException("Не удалось запустить файл " + absolutePath + ".", ex);
                MessageBox.Show("Не удалось запустить средство удаленной помощи. Подробности сохранены в журнале ToolLauncher.",
                                "Удаленная помощь",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }
    }
}
