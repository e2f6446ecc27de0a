using System.Collections.Generic;
using System.IO;
using CSharpJExcel.Jxl.Write;
using Mirivex.Excel.Domain.Common;
using Jxl = CSharpJExcel.Jxl;

namespace Mirivex.Excel.Domain.ClassicGenerator
{
    class ClassicReportGeneratorForОбычныйОтчет : ClassicReportGenerator
    {
        private readonly IExcelListCreator _excelListCreator;

        public ClassicReportGeneratorForОбычныйОтчет(string templateFilePath, ОбычныйОтчет обычныйОтчет, ReportWarningHandler warningHandler, IExcelListCreator excelListCreator = null)
            : base(templateFilePath, обычныйОтчет, warningHandler)
        {
            _excelListCreator = excelListCreator;
        }

        /// <summary>
        /// The copy with any added sheets is first saved to disk. Each report sheet that the workbook
        /// has a sheet for is then filled in its own pass: the pass reopens the file, fills one
        /// sheet and writes the file again, so every pass builds on the result of the previous one.
        /// </summary>
        protected override void GenerateImpl(WritableWorkbook writableWorkbook, List<SheetInfo> sheetInfo, string outputFilePath)
        {
            // Для того, что бы Jexcel мог удалить лишние листы, или добавить новый
            writableWorkbook.write();
            writableWorkbook.close();
            for (int sheetIndex = 0; sheetIndex < System.Math.Min(writableWorkbook.getSheets().Length, ЛистыОбычногоОтчета.Length); sheetIndex++)
            {
                // The file is read into memory first, because the same file is the target of the
                // writable workbook created from it.
                var convertedTemplate = Jxl.Workbook.getWorkbook(CreateStreamFromFile(outputFilePath));
                WritableWorkbook convertedWorkbook = Jxl.Workbook.CreateWorkbook(new FileInfo(outputFilePath), convertedTemplate);

                try
                {
                    FillSheet(convertedWorkbook, sheetIndex, sheetInfo);
                    convertedWorkbook.write();
                }
                finally
                {
                    convertedTemplate.close();
                    convertedWorkbook.close();
                }
            }
        }

        protected override WritableWorkbook CreateWorkbook(string filepath, Jxl.Workbook template)
        {
            var workbook = Jxl.Workbook.CreateWorkbook(new FileInfo(filepath), template);
            // The optional creator may add sheets to the new workbook before any sheet is filled.
            _excelListCreator?.AddLists(workbook, template, ОбычныйОтчет);
            return workbook;
        }
    }
}
