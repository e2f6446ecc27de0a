/*
 * Builds Excel reports from a template file and a report object, with one Run overload per report
 * type and per whether the caller gives an output path. Each overload resets the warning list and
 * resolves a target path through PickAvailableLocation, stopping quietly if that yields null. It
 * then constructs the matching generator with ReportWarningHandler attached and shows the warnings
 * gathered so far. The generator goes to ReportRunner: SaveExcel when the caller supplies the
 * path, RunWithExcel when the path is a temporary file under ReportsPath. Exceptions inside that
 * sequence are logged and shown through ReportFailure.
 */
using System;
using System.IO;
using Mirivex.Clr;
using Mirivex.Excel.Domain.Common;

namespace Mirivex.Excel.Domain.ClassicGenerator
{
    /// <summary>
    /// Holds no state of its own; the warning list, UI, log and report runner all live in
    /// GeneratorBase.
    /// </summary>
    public class ClassicGenerator : GeneratorBase
    {
        public ClassicGenerator(ILog log, IReportCreatorUi reportCreatorUi):base(log, reportCreatorUi)
        {
        }

        /// <summary>
        /// Запустить генерацию отчета по имени файла шаблона
        /// </summary>
        /// <param name="templateFileName">Имя файла шаблона</param>
        /// <param name="отчет">Объект отчета для записи данных в файл</param>
        /// <param name="outputFilePath">путь для создания файла отчета</param>
        public void Run(string templateFileName, ОбычныйОтчет отчет, string outputFilePath)
        {
            // Must come before the generator is built, because ReportWarningHandler adds to the
            // list that this call creates.
            ClearWarnings();
            try
            {
                // The result replaces the requested path, so the generator, the save and the error
                // message all use the picked location.
                outputFilePath = PickAvailableLocation(outputFilePath);

                if (outputFilePath == null)
                {
                    return;
                }
                // The generator gets the warning handler and no sheet creator; it is disposed
                // after the save.
                using (var excelGenerator =
                    new ClassicReportGeneratorForОбычныйОтчет(outputFilePath, templateFileName, отчет, ReportWarningHandler, null))
                {
                    // Shows only warnings raised up to this point, that is, while the generator
                    // was constructed, before the file is saved.
                    ReportWarnings();
                    ReportRunner.SaveExcel(outputFilePath, excelGenerator);
                }
            }
            catch (Exception e)
            {
                // The message shows the path current at failure, which is the picked one once
                // PickAvailableLocation has returned.
                ReportFailure("ошибка создания файла отчета '" + outputFilePath + "'", e);
            }
        }

        /// <summary>
        /// Запустить генерацию отчета по имени файла шаблона
        /// </summary>
        /// <param name="templateFilePath">Имя файла шаблона</param>
        /// <param name="отчет">Объект отчета для записи данных в файл</param>
        /// <param name="excelListCreator">Создатель листов</param>
        public void Run(string templateFilePath, ОбычныйОтчет отчет,
            IExcelListCreator excelListCreator = null)
        {
            ClearWarnings();
            // The base name comes from the template path without its extension: for example, a
            // template "Smeta.xlt" gives "Smeta" with extension "xls", placed under ReportsPath.
            var filename =
                DirectoryAndFileUtilities.GetTemporaryFile(Path.GetFileNameWithoutExtension(templateFilePath),
                    "xls", DirectoryAndFileUtilities.ReportsPath);
            try
            {
                filename = PickAvailableLocation(filename);
                if (filename == null)
                {
                    return;
                }
                // excelListCreator is forwarded as given and may be null, its default.
                using (var excelGenerator = new ClassicReportGeneratorForОбычныйОтчет(filename, templateFilePath, отчет, ReportWarningHandler, excelListCreator))
                {
                    ReportWarnings();
                    // Without a caller-supplied path the file goes through RunWithExcel rather
                    // than SaveExcel.
                    ReportRunner.RunWithExcel(filename, excelGenerator);
                }
            }
            catch (FileNotFoundException exception)
            {
                // A missing file gets its own message naming that file; this catch must precede
                // the general one so it is reached.
                ReportFailure("Не найден файл " + exception.FileName, exception);
            }
            catch (Exception ex)
            {
                ReportFailure("Ошибка. Файл: " + filename, ex);
            }
        }
        
        /// <summary>
        /// Запустить генерацию отчета по имени файла шаблона <param name="templateFilePath">Имя файла шаблона</param>
        /// <param name="отчет">Объект отчета для записи данных в файл</param>
        /// </summary>
        public void Run(string templateFilePath, ИменованныйОбычныйОтчет отчет)
        {
            ClearWarnings();
            var filename = "";
            // A null or empty name falls back to the template's name; otherwise the given name
            // already carries ".xls", so the extension argument is null.
            if (string.IsNullOrEmpty(отчет.OutputFileNameWithoutExtension))
            {
                filename =
                    DirectoryAndFileUtilities.GetTemporaryFile(Path.GetFileNameWithoutExtension(templateFilePath),
                        "xls", DirectoryAndFileUtilities.ReportsPath);
            }
            else
            {
                filename =
                    DirectoryAndFileUtilities.GetTemporaryFile(отчет.OutputFileNameWithoutExtension + ".xls", null,
                        DirectoryAndFileUtilities.ReportsPath);
            }

            try
            {
                filename = PickAvailableLocation(filename);
                if (filename == null)
                {
                    return;
                }
                using (var excelGenerator =
                    new ClassicReportGeneratorForОбычныйОтчет(filename, templateFilePath, отчет, ReportWarningHandler, null))
                {
                    ReportWarnings();
                    ReportRunner.RunWithExcel(filename, excelGenerator);
                }
            }
            catch (Exception e)
            {
                ReportFailure("Ошибка. Файл: " + filename, e);
            }
        }

        /// <summary>
        /// Same flow as the first overload, but for reports with sheets to copy; this generator
        /// takes no sheet creator argument.
        /// </summary>
        public void Run(string templateFileName, ОтчетСЛистамиДляКопирования отчет, string outputFilePath)
        {
            ClearWarnings();
            try
            {
                outputFilePath = PickAvailableLocation(outputFilePath);

                if (outputFilePath == null)
                {
                    return;
                }
                using (var excelGenerator = new ClassicReportGeneratorForОтчетСЛистамиДляКопирования(outputFilePath, templateFileName, отчет, ReportWarningHandler))
                {
                    ReportWarnings();
                    ReportRunner.SaveExcel(outputFilePath, excelGenerator);
                }
            }
            catch (Exception e)
            {
                ReportFailure("Ошибка. Файл: " + outputFilePath, e);
            }
        }

        public void Run(string templateFilePath, ОтчетСЛистамиДляКопирования отчет)
        {
            ClearWarnings();
            var filename = "";
            // Name selection matches the ИменованныйОбычныйОтчет overload: the template name, or
            // the report's own name with ".xls" appended.
            if (string.IsNullOrEmpty(отчет.OutputFileNameWithoutExtension))
            {
                filename =
                    DirectoryAndFileUtilities.GetTemporaryFile(Path.GetFileNameWithoutExtension(templateFilePath),
                        "xls", DirectoryAndFileUtilities.ReportsPath);
            }
            else
            {
                filename =
                    DirectoryAndFileUtilities.GetTemporaryFile(отчет.OutputFileNameWithoutExtension + ".xls", null,
                        DirectoryAndFileUtilities.ReportsPath);
            }

            try
            {
                filename = PickAvailableLocation(filename);
                if (filename == null)
                {
                    return;
                }
                using (var excelGenerator =
                    new ClassicReportGeneratorForОтчетСЛистамиДляКопирования(filename, templateFilePath, отчет, ReportWarningHandler))
                {
                    ReportWarnings();
                    ReportRunner.RunWithExcel(filename, excelGenerator);
                }
            }
            catch (Exception e)
            {
                ReportFailure("Ошибка. Файл: " + filename, e);
            }
        }
    }
}
