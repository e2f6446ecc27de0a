/*
 * Base class for generating a report workbook from a template file. The constructor checks and
 * opens the template. Generate asks the subclass for a writable output workbook, fills it through
 * GenerateImpl and closes it in a finally block, and Dispose closes the template afterwards.
 * Workbook sheets and report sheets are paired by index, and each pair is filled by its own
 * ClassicGeneratorEngine.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CSharpJExcel.Jxl;
using CSharpJExcel.Jxl.Write;
using Mirivex.Excel.Domain.Common;

namespace Mirivex.Excel.Domain.ClassicGenerator
{
    abstract class ClassicReportGenerator : IDisposable
    {
        private bool _isDipsosed;
        private readonly TokenErrorsHandler _tokenErrorHandler;

        protected abstract WritableWorkbook CreateWorkbook(string filepath, Workbook template);

        public string TemplateFilePath { get; }
        protected Workbook TemplateWorkbook { get; }

        protected IОбычныйОтчет ОбычныйОтчет { get; }
        protected IЛистОбычногоОтчета[] ЛистыОбычногоОтчета { get; }


        /// <summary>
        /// A relative path is resolved against the application base directory before the existence
        /// check, but TemplateFilePath keeps the path as it was given.
        /// </summary>
        protected ClassicReportGenerator(string templateFilePath, IОбычныйОтчет обычныйОтчет, ReportWarningHandler warningHandler)
        {
            // Иногда шаблоны отчетов могут внешними скриптами, через InternetProxy, поэтому нужен полный путь к ним.
            string templateFilePathFull = Path.IsPathRooted(templateFilePath) ? templateFilePath :
                Path.Combine(AppContext.BaseDirectory, templateFilePath);
            if (!File.Exists(templateFilePathFull)) throw new FileNotFoundException("Не найден файл шаблона отчета", templateFilePathFull);

            TemplateFilePath = templateFilePath;
            ОбычныйОтчет = обычныйОтчет;
            // The sheet list is copied once, so later changes to the report's Sheets collection do
            // not change which sheets get filled.
            ЛистыОбычногоОтчета = обычныйОтчет.Sheets.ToArray();
            _tokenErrorHandler = new TokenErrorsHandler(warningHandler);

            TemplateWorkbook = Workbook.getWorkbook(File.OpenRead(templateFilePathFull));
        }

        public void Generate(string outputFilePath)
        {
            Costs.Statistic.Statistics.Event("Report", "Generate", Path.GetFileName(TemplateFilePath));

            var sheetInfo = new List<SheetInfo>();
            var workbook = CreateWorkbook(outputFilePath, TemplateWorkbook);
            try
            {
                GenerateImpl(workbook, sheetInfo, outputFilePath);
            }
            finally
            {
                workbook.close();
            }
        }

        public void Dispose()
        {
            // A second call throws instead of doing nothing.
            if (_isDipsosed)
                throw new InvalidOperationException("Объект уже разрушен.");
            
            TemplateWorkbook.close();
            _isDipsosed = true;
        }
        
        protected virtual void GenerateImpl(WritableWorkbook writableWorkbook, List<SheetInfo> sheetInfo, string outputFilePath)
        {
            // Only the first min(workbook sheets, report sheets) pairs are filled, and surplus
            // sheets on either side are left as they are. The workbook is written once, after all
            // pairs are filled.
            for (var i = 0; i < Math.Min(writableWorkbook.getSheets().Length, ЛистыОбычногоОтчета.Length); ++i)
                FillSheet(writableWorkbook, i, sheetInfo);
            writableWorkbook.write();
        }

        protected void FillSheet(WritableWorkbook writableWorkbook, int sheetIndex, List<SheetInfo> sheetInfo)
        {
            var lineInfos = new List<LineInfo>();
            // Each sheet gets a fresh worker and parser bound to its index and name, while the
            // token error handler is shared by all sheets.
            var excelWorker = new ExcelWorker(writableWorkbook, sheetIndex);
            var reportParser = new ReportParser(_tokenErrorHandler, ((Sheet)writableWorkbook.getSheet(sheetIndex)).getName());

            var generatorEngine = new ClassicGeneratorEngine(excelWorker, reportParser);
            generatorEngine.MakeAllDirtyWork(ЛистыОбычногоОтчета[sheetIndex], ref lineInfos);

            var sheet = new SheetInfo
                            {
                                Name = ((Sheet) writableWorkbook.getSheet(sheetIndex)).getName(),
                                LineInfo = lineInfos
                            };
            sheetInfo.Add(sheet);
        }

        /// <summary>
        /// Reads the whole file into memory and closes the file, then returns a stream at position
        /// 0. This lets the same path be opened for writing while the copy is read. The caller owns
        /// the returned stream.
        /// </summary>
        protected MemoryStream CreateStreamFromFile(string filepath)
        {
            using (var stream = new FileStream(filepath, FileMode.Open))
            {
                MemoryStream ms = new MemoryStream();
                stream.Position = 0;
                stream.CopyTo(ms);
                ms.Position = 0;
                return ms;
            }
        }
    }
}
