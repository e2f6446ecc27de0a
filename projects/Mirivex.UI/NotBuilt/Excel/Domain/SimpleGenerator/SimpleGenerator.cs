/*
 * Writes a simplified report to an Excel file. Both Run overloads pick an output path, join a
 * runner, a workbook generator and a wrapper, and pass the wrapper to ReportRunner. Any exception
 * inside the try block goes to ReportFailure.
 */
using System;
using Mirivex.Clr;
using Mirivex.Excel.Domain.Common;

namespace Mirivex.Excel.Domain.SimpleGenerator
{
    internal class SimpleGenerator : GeneratorBase
    {
        public SimpleGenerator(ILog log, IReportCreatorUi fileCreatorUi) : base(log, fileCreatorUi)
        {
        }

        public void Run(УпрощенныйОтчет отчет, string outputFilePath)
        {
            try
            {
                // A null path from PickAvailableLocation ends the run quietly, and no file is
                // written.
                outputFilePath = PickAvailableLocation(outputFilePath);
                if (outputFilePath == null)
                    return;

                var simpleGeneratorRunner = new SimpleGeneratorRunner(отчет);
                var workbookGenerator = new WorkbookGeneratorForУпрощенныйОтчет(outputFilePath);
                var runnerWrapper = new SimpleGeneratorRunnerWrapper(simpleGeneratorRunner, workbookGenerator);

                ReportRunner.SaveExcel(outputFilePath, runnerWrapper);
            }
            catch (Exception e)
            {
                ReportFailure(outputFilePath, e);
            }
        }

        public void Run(УпрощенныйОтчет отчет)
        {
            // Builds a temporary xls path in the reports folder from the report name. This runs
            // before the try block, so an exception here reaches the caller instead of
            // ReportFailure.
            var outputFilePath = DirectoryAndFileUtilities.GetTemporaryFile(отчет.ИмяОтчета, "xls", DirectoryAndFileUtilities.ReportsPath);
            try
            {
                outputFilePath = PickAvailableLocation(outputFilePath);
                if (outputFilePath == null)
                    return;

                var simpleGeneratorRunner = new SimpleGeneratorRunner(отчет);
                var workbookGenerator = new WorkbookGeneratorForУпрощенныйОтчет(outputFilePath);
                var runnerWrapper = new SimpleGeneratorRunnerWrapper(simpleGeneratorRunner, workbookGenerator);

                // Differs from the other overload only in calling RunWithExcel rather than
                // SaveExcel.
                ReportRunner.RunWithExcel(outputFilePath, runnerWrapper);
            }
            catch (Exception e)
            {
                ReportFailure(outputFilePath, e);
            }
        }
    }
}
