/*
 * Moves a generated temporary file to its final location. OutputFileCreator supplies the final
 * path, which may differ from the one requested and is handed back through the ref parameter. Any
 * file already there is deleted first, and a missing file there is not an error. A failure is
 * logged with every inner exception message and returned as false.
 */
using System;
using System.IO;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Excel.Domain.Common;

namespace Mirivex.Excel
{
    public class ReportMover
    {
        private readonly OutputFileCreator _outputFileCreator;
        private readonly ILog _log;

        public ReportMover(OutputFileCreator outputFileCreator, ILog log)
        {
            _outputFileCreator = outputFileCreator;
            _log = log;
        }

        public bool MoveGeneratedFile(string tmpFilePath ,ref string outputFilePath)
        {
            var сохраненныйФайл = _outputFileCreator.CreateOutputFile(outputFilePath);

            // A null from CreateOutputFile means there is no target, so nothing is moved and
            // outputFilePath keeps its old value.
            if (сохраненныйФайл == null)
                return false;

            outputFilePath = сохраненныйФайл;

            try
            {
                File.Delete(outputFilePath);
                File.Move(tmpFilePath, outputFilePath);

                return true;
            }
            catch (Exception ex)
            {
                var allInnerExceptions = ex.GetAllInnerExceptions();
                var errorMessage = ex.Message + "; " + string.Join("; ", allInnerExceptions.Select(x => x.Message));

                _log.Error("Не удалось переместить файл {0} в {1}. Ошибка: {2}. ",
                          tmpFilePath, outputFilePath, errorMessage);

                return false;
            }
        }
    }
}
