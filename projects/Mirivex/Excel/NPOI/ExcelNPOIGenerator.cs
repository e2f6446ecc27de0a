/*
 * Builds a report file from a template. ExcelReportWriter fills a temporary file, the file-name
 * generator supplies the output path, and the temporary file is then moved there. The move goes
 * through ReportMover when the generator allows the name to change, and otherwise is a direct
 * delete-and-move. A write failure is logged and reported to the UI and ends the run. The finished
 * file can then be opened in Excel.
 */
using System.IO;
using System.Threading;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Excel.Domain.Common;
using Mirivex.Excel.NPOI.OutputFileNameGenerators;

namespace Mirivex.Excel.NPOI
{
    class ExcelNPOIGenerator
    {
        private const string DefaultExtension = "xlsx";
        private const int ToolColumnCount = 1;

        private readonly IOutputFileNameGenerator _fileNameGenerator;
        private readonly IОбычныйОтчет _отчет;
        private readonly ILog _log;
        private readonly IReportCreatorUi _reportCreatorUi;
        private readonly string _templateFilePath;
        private readonly ReportMover _reportMover;
        private readonly ExcelReportWriter _reportWriter;

        public ExcelNPOIGenerator(IOutputFileNameGenerator fileNameGenerator, string templateFilePath, IОбычныйОтчет отчет, ILog log, IReportCreatorUi reportCreatorUi)
        {
            _fileNameGenerator = fileNameGenerator;
            _templateFilePath = templateFilePath;
            _отчет = отчет;
            _log = log;
            _reportCreatorUi = reportCreatorUi;
            
            _reportMover = new ReportMover(reportCreatorUi, log);
            _reportWriter = new ExcelReportWriter(templateFilePath);
        }

        public void Run(bool showToUser)
        {
            // Path.GetTempFileName creates the empty file on disk, and the writer is given that
            // path.
            var tmpFilePath = Path.GetTempFileName();
            try
            {
                _reportWriter.Write(tmpFilePath, _отчет);
            }
            catch (System.Exception ex)
            {
                // The message joins the top exception's message with every inner exception's
                // message, separated by semicolons.
                var errorMessage = "Ошибка при формировании отчета: " + ex.Message + "; " + string.Join("; ", ex.GetAllInnerExceptions().Select(x => x.Message));
                // _log is checked for null, while _reportCreatorUi is used without a check.
                if (_log != null)
                {
                    _log.Error("{0}", errorMessage);
                }

                _reportCreatorUi.ReportFailure(errorMessage);
                return;
            }

            var outputFilePath = _fileNameGenerator.GetOutputFileName(_templateFilePath, DefaultExtension);
            if (_fileNameGenerator.CanChangeFileName)
            {
                // ReportMover may replace outputFilePath with the full path it used. False means
                // no move happened, so nothing is opened.
                if (!_reportMover.MoveGeneratedFile(tmpFilePath, ref outputFilePath))
                {
                    return;
                }
            }
            else
            {
                // Any existing output file is deleted, and after a one-second pause the temp file
                // is moved in; File.Move throws if the target still exists.
                File.Delete(outputFilePath);
                Thread.Sleep(1000);
                File.Move(tmpFilePath, outputFilePath);
            }

            if (showToUser)
            {
                ExportReportRunner.RunWithExcel(outputFilePath, _log);
            }
        }
    }
}
