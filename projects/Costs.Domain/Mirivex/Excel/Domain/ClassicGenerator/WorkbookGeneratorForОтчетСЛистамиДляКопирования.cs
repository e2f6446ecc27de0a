/*
 * Builds the output workbook for a report whose sheets are copies of named template sheets. It
 * copies the template to the output path, appends one copy per matching report sheet, removes the
 * original sheets, then writes and closes that file. It reads the result back into memory and
 * returns a fresh writable workbook over it at the same path. With no report sheets, the plain
 * template copy is returned unchanged.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CSharpJExcel.Jxl;
using CSharpJExcel.Jxl.Write;

namespace Mirivex.Excel.Domain.ClassicGenerator
{
    internal class WorkbookGeneratorForОтчетСЛистамиДляКопирования : ClassicWorkbookGeneratorForReport
    {
        private readonly ОтчетСЛистамиДляКопирования _report;

        public WorkbookGeneratorForОтчетСЛистамиДляКопирования(string outputFilePath, string templateFilePath, ОтчетСЛистамиДляКопирования report) : base(outputFilePath, templateFilePath)
        {
            _report = report;
        }

        protected override WritableWorkbook CreateWorkbook(string filepath, Workbook template)
        {
            WritableWorkbook writableWorkbook = Workbook.CreateWorkbook(new FileInfo(filepath), template);

            if (!_report.Sheets.Any())
                return writableWorkbook;

            try
            {
                WritableSheet[] sheets = writableWorkbook.getSheets();
                var sheetIndexByNameMap = GetSheetIndexByNameMap(sheets);
                
                // Copies go after the last original sheet: with 2 originals, the first copy lands
                // at index 2 and the second at 3.
                var templateSheetIndex = sheets.Length - 1;
                foreach (var sheet in _report.Sheets)
                {
                    int originalSheetIndex;
                    // Report sheets with an empty template name, or a name absent from the
                    // template, are skipped without a warning.
                    if (string.IsNullOrEmpty(sheet.TemplateSheetName) || !sheetIndexByNameMap.TryGetValue(sheet.TemplateSheetName, out originalSheetIndex))
                        continue;

                    templateSheetIndex++;
                    writableWorkbook.copySheet(originalSheetIndex, sheet.Name, templateSheetIndex);
                }

                //удаляем исходные листы из книги
                for (int i = 0; i < sheets.Length; i++)
                    writableWorkbook.removeSheet(0);
                
                // Each original was removed at index 0, once per original, so only the copies
                // remain, in report order.
                writableWorkbook.write();
            }
            finally
            {
                writableWorkbook.close();
            }

            // The file is copied into memory and its stream closed before reading, so the new
            // workbook can target the same path.
            Workbook workbookWithDeletedRemarks = Workbook.getWorkbook(CreateStreamFromFile(filepath));
            return Workbook.CreateWorkbook(new FileInfo(filepath), workbookWithDeletedRemarks);
        }

        private Dictionary<string, int> GetSheetIndexByNameMap(WritableSheet[] sheets)
        {
            var result = new Dictionary<string, int>();
            for(int i=0; i<sheets.Length; i++)
            {
                // When two sheets share a name, the later index wins.
                result[sheets[i].getName()] = i;
            }
            return result;
        }

        private MemoryStream CreateStreamFromFile(string filepath)
        {
            using (var fileStream = new FileStream(filepath, FileMode.Open))
            {
                var fileCopyStream = new MemoryStream();
                fileStream.Position = 0;
                fileStream.CopyTo(fileCopyStream);
                fileCopyStream.Position = 0;
                return fileCopyStream;
            }
        }
    }
}
