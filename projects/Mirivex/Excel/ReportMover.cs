/*
 * Moves a finished temporary report to the output file obtained from ReportOutputFileCreator and
 * updates the caller's path to that full path. It returns false when no output path is obtained or
 * when the move fails; failures are logged, not thrown.
 */
using System;
using System.IO;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Domain.Отчеты.Common;
using Mirivex.Excel.Domain.Common;

namespace Mirivex.Excel
{
    public class ReportMover
    {
        private readonly IReportCreatorUi _reportCreatorUi;
        private readonly ILog _log;

        public ReportMover(IReportCreatorUi reportCreatorUi, ILog log)
        {
            _reportCreatorUi = reportCreatorUi;
            _log = log;
        }

        public bool MoveGeneratedFile(string tmpFilePath, ref string outputFilePath)
        {
            // A null result ends the method without touching the temp file.
            var outputFullFilePath = ReportOutputFileCreator.CreateOutputFile(outputFilePath, _reportCreatorUi, _log);
            if (outputFullFilePath == null) {
                return false;
            }

            outputFilePath = outputFullFilePath;

            try
            {
                // File.Move does not overwrite, so any file at the path is deleted first.
                File.Delete(outputFilePath);
                File.Move(tmpFilePath, outputFilePath);
                return true;
            }
            catch (Exception ex)
            {
                var errorMessage = ex.Message + "; " + string.Join("; ", ex.GetAllInnerExceptions().Select(x => x.Message));
                _log.Error("Не удалось переместить файл {0} в {1}. Ошибка: {2}. ", tmpFilePath, outputFilePath, errorMessage);
                return false;
            }
        }
    }
}
