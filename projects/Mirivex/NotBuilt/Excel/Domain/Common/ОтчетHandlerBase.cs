/*
 * Base for report handlers. It shares a log and a report-creator UI between error reporting and
 * output-file selection. Each failure is logged with its exception before the message goes to the
 * UI.
 */
using Mirivex.Clr;
using Mirivex.Domain.Отчеты.Common;

namespace Mirivex.Excel.Domain.Common
{
    public abstract class ОтчетHandlerBase
    {
        private readonly IReportCreatorUi _reportCreatorUi;

        protected readonly ILog _log;

        public ОтчетHandlerBase(ILog log, IReportCreatorUi reportCreatorUi)
        {
            _log = log;
            _reportCreatorUi = reportCreatorUi;
        }

        protected void ReportFailure(string message, System.Exception e)
        {
            // The full exception goes to the log, while the UI receives only the message.
            _log.Error("'{0}'\n{1}", message, e);
            _reportCreatorUi.ReportFailure(message);
        }

        protected string PickAvailableLocation(string outputFilePath)
        {
            // Hands the requested path, the UI and the log to ReportOutputFileCreator and returns
            // whatever path it produces.
            return ReportOutputFileCreator.CreateOutputFile(outputFilePath, _reportCreatorUi, _log);
        }
    }
}
