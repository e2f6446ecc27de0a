/*
 * Supplies the workbook for a simplified report: each CreateWorkbook call creates a jxl workbook
 * at the output path fixed in the constructor.
 */
using System.IO;
using Mirivex.Excel.Domain.Common;
using CSharpJExcel.Jxl;
using CSharpJExcel.Jxl.Write;

namespace Mirivex.Excel.Domain.SimpleGenerator
{
    internal class WorkbookGeneratorForУпрощенныйОтчет: IWorkbookGeneratorForReport
    {
        private readonly string _outputFilePath;

        public WorkbookGeneratorForУпрощенныйОтчет(string outputFilePath)
        {
            _outputFilePath = outputFilePath;
        }

        public WritableWorkbook CreateWorkbook()
        {
            return Workbook.CreateWorkbook(new FileInfo(_outputFilePath));
        }
    }
}
