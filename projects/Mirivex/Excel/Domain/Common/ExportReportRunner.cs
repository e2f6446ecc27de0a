using System.Threading.Tasks;
using Mirivex.Clr;
using Mirivex.WindowsNative;

namespace Mirivex.Excel.Domain.Common
{
    public static class ExportReportRunner
    {
        /// <summary>
        /// Starts a task that opens the output file with its associated application,
        /// or opens its containing directory if that fails
        /// </summary>
        /// <param name="outputFilePath">Path of file to open</param>
        /// <param name="log">Logger</param>
        public static void RunWithExcel(string outputFilePath, ILog log)
        {
            // Fire-and-forget: the caller returns at once and nothing awaits the task, so failures
            // surface only through the log.
            Task.Run(() =>
            {
                // Falls back to the folder only when the helper reports false.
                if (!DirectoryAndFileUtilities.OpenFileViaAssociatedApp(outputFilePath, log))
                {
                    WindowsShellUtils.OpenContainingDirectory(outputFilePath, log);
                }
            });
        }
    }
}
