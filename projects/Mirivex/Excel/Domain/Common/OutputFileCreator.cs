/*
 * Secures a writable output path. Each candidate is deleted if present and recreated empty. On any
 * failure the error is logged and the user is asked for another location. This repeats until
 * creation succeeds or the user returns null, and that null is passed back to the caller.
 */
using System;
using System.IO;
using Mirivex.Clr;

namespace Mirivex.Excel.Domain.Common
{
    public class OutputFileCreator
    {
        private readonly IReportCreatorUi _reportCreatorUi;
        private readonly ILog _log;

        public OutputFileCreator(IReportCreatorUi reportCreatorUi, ILog log)
        {
            _reportCreatorUi = reportCreatorUi;
            _log = log;
        }

        public string CreateOutputFile(string preferedFilePath)
        {
            var outputFilePath = preferedFilePath;
            while (outputFilePath != null)
            {
                try
                {
                    if (File.Exists(outputFilePath)) File.Delete(outputFilePath);
                    using (File.Create(outputFilePath)) { }
                    return outputFilePath;
                }
                catch (Exception e)
                {
                    _log.Error("Невозможно создать выходной файл {0}\n{1}", outputFilePath, e);
                    outputFilePath = _reportCreatorUi.AskDifferentLocation(outputFilePath, "Невозможно создать файл " + outputFilePath + ". Выбрерите другое имя файла или папку для сохранения");
                }
            }
            return null;
        }
    }
}
