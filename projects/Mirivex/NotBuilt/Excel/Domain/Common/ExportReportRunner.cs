/*
 * Opens a generated file in its associated application on a background task, without waiting for
 * it. If that reports failure, the containing folder is opened instead.
 */
using System.Threading.Tasks;
using Mirivex.Clr;

namespace Mirivex.Excel.Domain.Common
{
    public static class ExportReportRunner {

        public static void RunWithExcel(string outputFilePath) {
            // Не дожидаемся закрытия приложения пользователем
            Task.Run(() =>
            {
                if (!DirectoryAndFileUtilities.OpenFileViaAssociatedApp(outputFilePath)) {
                    WindowsNative.WindowsShellUtils.OpenContainingDirectory(outputFilePath);
                }
            });
        }
    }
}
