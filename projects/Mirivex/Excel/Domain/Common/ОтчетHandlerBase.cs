/*
 * Shared plumbing for report handlers. It collects generation warnings for each run, shows them in
 * one message, logs and shows failures, and hands output path selection to OutputFileCreator.
 * _warnings stays null until ClearWarnings runs, so each run must call ClearWarnings before any
 * warning arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;

namespace Mirivex.Excel.Domain.Common
{
    public abstract class ОтчетHandlerBase
    {
        private readonly IReportCreatorUi _reportCreatorUi;
        private readonly OutputFileCreator _outputFileCreator;

        private IList<ReportWarningArg> _warnings;

        protected readonly ILog _log;

        protected void ClearWarnings()
        {
            _warnings = new List<ReportWarningArg>();
        }

        /// <summary>
        /// Reads as empty before the first ClearWarnings call.
        /// </summary>
        protected IList<ReportWarningArg> LastGenerationWarnings => _warnings ?? (IList<ReportWarningArg>)Array.Empty<ReportWarningArg>();

        protected void ReportWarningHandler(object sender, ReportWarningArg e)
        {
            _warnings.Add(e);
        }

        protected void ReportWarnings()
        {
            if (LastGenerationWarnings.Count == 0) return;
            // All messages are joined with CRLF into one dialog, and nothing is shown when there
            // are none.
            var allMessages = string.Join("\r\n", LastGenerationWarnings.Select(x => x.Message));
            _reportCreatorUi.ShowGenerationWarnings(allMessages);
        }

        public ОтчетHandlerBase(ILog log, IReportCreatorUi reportCreatorUi)
        {
            _log = log;
            _reportCreatorUi = reportCreatorUi;

            _outputFileCreator = new OutputFileCreator(reportCreatorUi, log);
        }

        protected void ReportFailure(string message, Exception e)
        {
            _log.Error("'{0}'\n{1}", message, e);
            _reportCreatorUi.ReportFailure(message);
        }

        protected string PickAvailableLocation(string outputFilePath)
            => _outputFileCreator.CreateOutputFile(outputFilePath);
    }
}
