/*
 * Records a statistics event naming the template, then asks the workbook generator for a writable
 * workbook and fills its sheets from the report's sheets, pairing them by index. For each pair it
 * builds an ExcelWorker and a ReportParser named after the workbook sheet, and hands both to
 * ClassicGeneratorEngine, which does the filling. The workbook is written once, after every sheet
 * is filled, and is closed in all cases, even when a sheet throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mirivex.Excel.Domain.Common;

namespace Mirivex.Excel.Domain.ClassicGenerator
{
    using Costs.Statistic;

    using CSharpJExcel.Jxl;
    using CSharpJExcel.Jxl.Write;

    internal class ClassicGeneratorRunner
    {
        readonly ReportWarningHandler _warningHandler;
        private readonly IОбычныйОтчет _отчет;

        public ClassicGeneratorRunner(ReportWarningHandler warningHandler, IОбычныйОтчет отчет)
        {
            _отчет = отчет;
            _warningHandler = warningHandler;
        }
        

        /// <summary>
        /// Creates a writable workbook at the given path, using the template workbook as its
        /// starting content.
        /// </summary>
        protected virtual WritableWorkbook CreateWorkbookForWriting(string filepath, Workbook template)
        {
            return Workbook.CreateWorkbook(new FileInfo(filepath), template);
        }

        public void Generate(ClassicWorkbookGeneratorForReport workbookGenerator)
        {
            Statistics.Event("Report", "Generate", Path.GetFileName(workbookGenerator.TemplateFilePath));
            List<SheetInfo> reportDesc = new List<SheetInfo>();
            
            WritableWorkbook book = workbookGenerator.CreateWorkbook();
            try
            {
                // One handler serves every sheet, so token errors from all sheets reach the same
                // warning handler.
                TokenErrorsHandler pager = new TokenErrorsHandler(_warningHandler);
                var sheets = _отчет.Sheets.ToArray();
                // Only as many sheets as both sides have are filled. With 3 workbook sheets and 5
                // report sheets, indexes 0 to 2 are filled, the last two report sheets are
                // ignored, and extra workbook sheets stay as in the template.
                for (int i = 0; i < Math.Min(book.getSheets().Length, sheets.Length); i++)
                {
                    List<LineInfo> lineDesc = new List<LineInfo>();
                    ExcelWorker excelWorker = new ExcelWorker(book, i);

                    var reportParser = new ReportParser(pager, book.getSheet(i).getName());
                    ClassicGeneratorEngine gRunner = new ClassicGeneratorEngine(excelWorker, reportParser);
                    gRunner.MakeAllDirtyWork(sheets[i], ref lineDesc);

                    var sheetDesc = new SheetInfo {Name = book.getSheet(i).getName(), LineInfo = lineDesc};
                    reportDesc.Add(sheetDesc);
                }
                
                book.write();
            }
            finally
            {
                book.close();
            }
        }
    }
}
