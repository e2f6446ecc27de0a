/*
 * Entry points that generate a classic report and report failures to the user instead of throwing.
 * Every Run overload follows the same order: clear warnings, settle the output path through
 * PickAvailableLocation, build the generator (which opens the template), show collected warnings,
 * generate, and in some overloads open the result. A null path from PickAvailableLocation ends the
 * run silently, and any exception is logged and shown through ReportFailure. The overloads differ
 * in report type and in where the output path comes from: supplied by the caller, taken from the
 * template name, or taken from the report's own output name.
 */
using System;
using System.IO;
using Costs.Statistic;
using Mirivex.Clr;
using Mirivex.Excel.Domain.Common;

namespace Mirivex.Excel.Domain.ClassicGenerator
{
    public class ОбычныйОтчетHandler : ОтчетHandlerBase
    {
        public ОбычныйОтчетHandler(ILog log, IReportCreatorUi reportCreatorUi)
            : base(log, reportCreatorUi)
        {
        }

        public void Run(string templateFileName, ОбычныйОтчет отчет, string outputFilePath)
        {
            ClearWarnings();
            try
            {
                outputFilePath = PickAvailableLocation(outputFilePath);
                // Null means no writable location was obtained, so the run ends with no message.
                if (outputFilePath == null) return;                
                // using closes the template workbook even when Generate throws, and the exception
                // then reaches the catch below.
                using (var generator = new ClassicReportGeneratorForОбычныйОтчет(templateFileName, отчет, ReportWarningHandler))
                {
                    ReportWarnings();
                    generator.Generate(outputFilePath);
                }
            }
            catch (Exception e)
            {
                ReportFailure($"ошибка создания файла отчета '{outputFilePath}'", e);
            }
        }

        //Нужен для создания отчётов типа: Отчет#ШаблонПечатиВЭксельПоСтроке
        public void Run(string templateFilePath, ОбычныйОтчет отчет, IExcelListCreator excelListCreator = null)
        {
            ClearWarnings();
            // This path is computed before the try block, so a failure here reaches the caller
            // rather than ReportFailure.
            string outputFilePath = DirectoryAndFileUtilities.GetTemporaryFile(Path.GetFileNameWithoutExtension(templateFilePath), "xls", DirectoryAndFileUtilities.ReportsPath);

            try
            {
                outputFilePath = PickAvailableLocation(outputFilePath);
                if (outputFilePath == null) return;
                using (var generator = new ClassicReportGeneratorForОбычныйОтчет(templateFilePath, отчет, ReportWarningHandler, excelListCreator))
                {
                    ReportWarnings();
                    generator.Generate(outputFilePath);
                    // The finished file is opened only after Generate has returned without an
                    // exception.
                    ExportReportRunner.RunWithExcel(outputFilePath, _log);
                }
            }
            catch (FileNotFoundException fileNotFound)
            {
                // A missing template is reported by file name; other failures fall through to the
                // general handler below.
                ReportFailure($"Не найден файл {fileNotFound.FileName}", fileNotFound);
            }
            catch (Exception e)
            {
                ReportFailure($"Ошибка. Файл: {outputFilePath}", e);
            }
        }

        //Нужен для создания отчётов типа: ИменованныйОбычныйОтчет
        public void Run(string templateFilePath, ИменованныйОбычныйОтчет отчет)
        {
            ClearWarnings();
            string outputFilePath = "";

            // A null or empty output name falls back to the template's file name without its
            // extension. Otherwise the report's name plus .xls is used.
            if (string.IsNullOrEmpty(отчет.OutputFileNameWithoutExtension))
            {
                outputFilePath = DirectoryAndFileUtilities.GetTemporaryFile(Path.GetFileNameWithoutExtension(templateFilePath), "xls", DirectoryAndFileUtilities.ReportsPath);
            }
            else
            {
                outputFilePath = DirectoryAndFileUtilities.GetTemporaryFile(отчет.OutputFileNameWithoutExtension + ".xls", directory: DirectoryAndFileUtilities.ReportsPath);
            }

            try
            {
                outputFilePath = PickAvailableLocation(outputFilePath);
                if (outputFilePath == null) return;
                using (var generator = new ClassicReportGeneratorForОбычныйОтчет(templateFilePath, отчет, ReportWarningHandler))
                {
                    ReportWarnings();
                    generator.Generate(outputFilePath);
                    ExportReportRunner.RunWithExcel(outputFilePath, _log);
                }
            }
            catch (Exception e)
            {
                ReportFailure($"Ошибка. Файл: {outputFilePath}", e);
            }
        }

        //Нужен для создания отчётов типа: Отчет#ШаблонПечатиВЭксельПоСтроке_для_создания_списка_листов_из_шаблона
        public void Run(string templateFileName, ОтчетСЛистамиДляКопирования отчет, string outputFilePath)
        {
            ClearWarnings();
            try
            {
                outputFilePath = PickAvailableLocation(outputFilePath);
                if (outputFilePath == null) return;
                // This generator replaces the template's sheets with copies named by the report
                // before filling them.
                using (var generator = new ClassicReportGeneratorForОтчетСЛистамиДляКопирования(templateFileName, отчет, ReportWarningHandler))
                {
                    ReportWarnings();
                    generator.Generate(outputFilePath);
                }
            }
            catch (Exception e)
            {
                ReportFailure($"Ошибка. Файл: {outputFilePath}", e);
            }
        }

        //Нужен для создания отчётов типа: Отчет#ШаблонПечатиВЭксельПоСтроке_для_создания_списка_листов_из_шаблона
        public void Run(string templateFilePath, ОтчетСЛистамиДляКопирования отчет)
        {
            ClearWarnings();
            string outputFilePath = "";

            // Same path choice as the ИменованныйОбычныйОтчет overload.
            if (string.IsNullOrEmpty(отчет.OutputFileNameWithoutExtension))
            {
                outputFilePath = DirectoryAndFileUtilities.GetTemporaryFile(Path.GetFileNameWithoutExtension(templateFilePath), "xls", DirectoryAndFileUtilities.ReportsPath);
            }
            else
            {
                outputFilePath = DirectoryAndFileUtilities.GetTemporaryFile(отчет.OutputFileNameWithoutExtension + ".xls", directory: DirectoryAndFileUtilities.ReportsPath);
            }

            try
            {
                outputFilePath = PickAvailableLocation(outputFilePath);
                if (outputFilePath == null) return;
                using (var generator = new ClassicReportGeneratorForОтчетСЛистамиДляКопирования(templateFilePath, отчет, ReportWarningHandler))
                {
                    ReportWarnings();
                    generator.Generate(outputFilePath);
                    ExportReportRunner.RunWithExcel(outputFilePath, _log);
                }
            }
            catch (Exception e)
            {
                ReportFailure($"Ошибка. Файл: {outputFilePath}", e);
            }
        }
    }
}
