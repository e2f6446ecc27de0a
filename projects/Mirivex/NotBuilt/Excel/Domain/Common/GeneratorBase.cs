/*
 * Shared base for report generators. It collects warnings raised during generation, shows them
 * joined through the UI, and logs and reports failures. ClearWarnings must run before
 * ReportWarningHandler receives events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;

namespace Mirivex.Excel.Domain.Common
{
    public abstract class GeneratorBase
    {
        private readonly IReportCreatorUi _reportCreatorUi;
        private readonly OutputFileCreator _outputFileCreator;
        protected readonly ILog _log;
        protected ExportReportRunner ReportRunner { get; }
        /// <summary>
        /// Null until ClearWarnings runs.
        /// </summary>
        private IList<ReportWarningArg> warnings;

        protected void ClearWarnings()
        {
            warnings = new List<ReportWarningArg>();
        }

        protected IList<ReportWarningArg> LastGenerationWarnings
        {
            get
            {
                // Reads as empty before the first ClearWarnings call.
                return warnings ?? Array.Empty<ReportWarningArg>();
            }
        }

        protected void ReportWarningHandler(object sender, ReportWarningArg e)
        {
            warnings.Add(e);
        }

        protected void ReportWarnings()
        {
            if (LastGenerationWarnings.Count == 0)
            {
                return;
            }

            // Messages are joined with CRLF, so two warnings become one two-line text.
            var message = string.Join("\r\n", LastGenerationWarnings.Select(x => x.Message));
            _reportCreatorUi.ShowGenerationWarnings(message);
        }

        public GeneratorBase(ILog log, IReportCreatorUi reportCreatorUi)
        {
            this._log = log;
            this._reportCreatorUi = reportCreatorUi;
            this._outputFileCreator = new OutputFileCreator(reportCreatorUi, log);
            ReportRunner = new ExportReportRunner();
        }

        protected void ReportFailure(string message, Exception e)
        {
            // Logs the message together with the exception, then shows only the message to the
            // user.
            _log.Error("'{0}'\n{1}", message, e);
            _reportCreatorUi.ReportFailure(message);
        }

        protected string PickAvailableLocation(string outputFilePath)
        {
            // Callers treat a null result as the signal to stop without output.
            return _outputFileCreator.CreateOutputFile(outputFilePath);
        }
    }
}
