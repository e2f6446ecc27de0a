/*
 * Builds an ordinary report's output workbook as a plain writable copy of the template at the
 * output path, with no sheet changes.
 */
using System.IO;
using CSharpJExcel.Jxl;
using CSharpJExcel.Jxl.Write;

namespace Mirivex.Excel.Domain.ClassicGenerator
{
    internal class WorkbookGeneratorForОбычныйОтчет : ClassicWorkbookGeneratorForReport
    {
        public WorkbookGeneratorForОбычныйОтчет(string outputFilePath, string templateFilePath) : base(outputFilePath, templateFilePath)
        {
        }

        protected override WritableWorkbook CreateWorkbook(string filepath, Workbook template)
        {
            return Workbook.CreateWorkbook(new FileInfo(filepath), template);
        }
    }
}
