/*
 * Appends timestamped lines to a log file under the user's local application data folder, creating
 * the folder on each write; write failures are ignored.
 */
using System;
using System.IO;

namespace ToolLauncher
{
    internal static class ToolLauncherLogger
    {
        private static readonly string _logFilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            @"Solteno\Эконом Эксперт. Договоры\logs\tool-launcher.log");

        public static void Write(string message)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(_logFilePath));
                // The O format writes a round-trip ISO 8601 timestamp that includes the local
                // offset.
                File.AppendAllText(_logFilePath,
                                   string.Format("{0:O} {1}{2}", DateTime.Now, message, Environment.NewLine));
            }
            catch
            {
                //не ломаем сценарий запуска участника только потому, что журнал временно недоступен
            }
        }

        public static void WriteException(string message, Exception ex)
        {
            // Formatting the exception appends its ToString text, including type and stack trace.
            Write(string.Format("{0} {1}", message, ex));
        }
    }
}
