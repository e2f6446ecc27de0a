/*
 * Writes an УпрощенныйОтчет to an Excel file with CSharpJExcel. It creates a workbook at the path,
 * turns each report sheet into a workbook sheet at the same index filled by a new
 * SimpleGeneratorEngine, and writes the workbook once at the end.
 */
using System.IO;
using CSharpJExcel.Jxl;
using CSharpJExcel.Jxl.Format;
using CSharpJExcel.Jxl.Write;

namespace Mirivex.Excel.Domain.SimpleGenerator
{
    public class УпрощенныйОтчетGenerator : IУпрощенныйОтчетGenerator
    {
        public void Generate(string outputFilePath, УпрощенныйОтчет отчет)
        {
            var workbook = CreateWorkbook(outputFilePath);
            try
            {
                for (int sheetIndex = 0; sheetIndex < отчет.Sheets.Count; sheetIndex++)
                {
                    var sheetX = workbook.createSheet(отчет.Sheets[sheetIndex].ИмяЛиста, sheetIndex);
                    var engine = new SimpleGeneratorEngine();
                    engine.MakeAllDirtyWork(sheetX, отчет.Sheets[sheetIndex]);
                }

                workbook.write();
            }
            finally
            {
                // Closing sits in finally so the workbook is closed even when filling or writing
                // throws.
                workbook.close();
            }
        }

        private WritableWorkbook CreateWorkbook(string outputFilePath)
        {
            var file = new FileInfo(outputFilePath);
            var excelWorkbook = Workbook.CreateWorkbook(file);

            return excelWorkbook;
        }
    }
}
