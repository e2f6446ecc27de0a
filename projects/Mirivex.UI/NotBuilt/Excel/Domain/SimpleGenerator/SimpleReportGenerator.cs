/*
 * Builds an Excel file at the given path from a simplified report. Each report sheet becomes a
 * worksheet, in list order, filled by its own new SimpleGeneratorEngine; the workbook is then
 * written and closed.
 */
using CSharpJExcel.Jxl;
using CSharpJExcel.Jxl.Write;
using Mirivex.Excel.Domain.Common;
using System.IO;

namespace Mirivex.Excel.Domain.SimpleGenerator
{
    /// <summary>
    /// Объект, который генерирует excel-отчет.
    /// </summary>
    internal class SimpleReportGenerator : IReportGenerator
    {
        private readonly УпрощенныйОтчет _отчет;
        private readonly string _outputFilePath;

        public SimpleReportGenerator(УпрощенныйОтчет отчет, string outputFilePath)
        {
            _отчет = отчет;
            _outputFilePath = outputFilePath;
        }

        public void Generate()
        {
            WritableWorkbook workbook = CreateWorkbook();
            try
            {
                for (int i = 0; i < _отчет.Sheets.Count; i++)
                {
                    // Passing i as the position keeps worksheets in the same order as the report's
                    // sheet list.
                    var sheet = workbook.createSheet(_отчет.Sheets[i].ИмяЛиста, i);

                    SimpleGeneratorEngine simpleGeneratorEngine = new SimpleGeneratorEngine();
                    simpleGeneratorEngine.MakeAllDirtyWork(sheet, _отчет.Sheets[i]);
                }
                // Runs only after every sheet is filled. If filling throws, writing is skipped but
                // the finally block still closes the workbook.
                workbook.write();
            }
            finally
            {
                workbook.close();
            }
        }

        private WritableWorkbook CreateWorkbook()
        {
            return  Workbook.CreateWorkbook(new FileInfo(_outputFilePath));
        }
    }
}
