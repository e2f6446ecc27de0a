/*
 * Shows a wait form while a delegate supplied by the caller produces report bytes. The bytes are
 * written to a temp file, which is then moved to an output path from ReportOutputFileCreator and,
 * if asked, opened with Excel. Errors while producing or writing the bytes are logged and reported
 * through the shared report UI instead of being thrown. The finally block hides the wait form on
 * every exit.
 */
using Costs.Controls;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Mirivex.Domain.Отчеты.Common;
using Mirivex.Excel.Domain.Common;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Mirivex.Clr;

namespace Costs.Presentation
{
    internal static class ExcelReportHelper
    {

        public static async Task CreateReport(string waitingMessage, string preferedOutputFileName, bool showToUser, Func<Task<byte[]>> getTempReportData)
        {
            var log = GlobalFormObjects.Log;
            var reportCreatorUi = GlobalFormObjects.ReportCreatorUi;
            using (var form = new WaitForm(GlobalFormObjects.MainForm, waitingMessage))
            {
                try
                {
                    form.Показать();
                    string tmpFileName;
                    try
                    {
                        tmpFileName = Path.GetTempFileName();
                        var bytes = await getTempReportData();
                        // Null bytes mean there is nothing to save: the method returns without a
                        // message, and the wait form is still hidden by the finally block.
                        if (bytes == null) return;
                        File.WriteAllBytes(tmpFileName, bytes);
                    }
                    catch (Exception ex)
                    {
                        // The message joins the outer exception's text with the text of every
                        // inner exception, separated by "; ".
                        var message = "Ошибка при формировании отчета: " + ex.Message + "; " + string.Join("; ", ex.GetAllInnerExceptions().Select(x => x.Message));
                        // Logging is skipped when no global log is set; the failure is still
                        // reported to the UI.
                        if (log != null) log.Error("{0}", message);
                        reportCreatorUi.ReportFailure(message);
                        return;
                    }
                    var outputFile = ReportOutputFileCreator.CreateOutputFile(preferedOutputFileName, GlobalFormObjects.ReportCreatorUi, GlobalFormObjects.Log);

                    // Deleting first clears the destination, because File.Move throws if the
                    // target file exists. Exceptions from here on are not caught, so they reach
                    // the caller after the wait form is hidden.
                    File.Delete(outputFile);
                    File.Move(tmpFileName, outputFile);
                    if (showToUser) ExportReportRunner.RunWithExcel(outputFile, log);
                }
                finally
                {
                    form.Скрыть();
                }
            }
        }
    }
}
