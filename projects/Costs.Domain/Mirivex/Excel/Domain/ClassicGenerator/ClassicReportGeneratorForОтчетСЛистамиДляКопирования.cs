/*
 * Builds the output workbook for reports whose sheets are copies of named template sheets.
 * CreateWorkbook first writes a version of the template that holds only the requested copies. It
 * then reopens that file as the template for the writable workbook that the base class fills.
 */
using System.IO;
using System.Linq;
using CSharpJExcel.Jxl.Write;
using Jxl = CSharpJExcel.Jxl;

namespace Mirivex.Excel.Domain.ClassicGenerator
{
    class ClassicReportGeneratorForОтчетСЛистамиДляКопирования : ClassicReportGenerator
    {
        private readonly ОтчетСЛистамиДляКопирования _report;

        public ClassicReportGeneratorForОтчетСЛистамиДляКопирования(string templateFilePath, ОтчетСЛистамиДляКопирования report, ReportWarningHandler warningHandler)
            : base(templateFilePath, report, warningHandler)
        {
            _report = report;
        }

        protected override WritableWorkbook CreateWorkbook(string filepath, Jxl.Workbook template)
        {
            Jxl.Workbook copiedTemplate;
            {
                var workbook = Jxl.Workbook.CreateWorkbook(new FileInfo(filepath), template);
                // With no sheet descriptions, the plain copy of the template is used.
                if (!_report.Sheets.Any()) return workbook;

                try
                {
                    var templateSheets = workbook.getSheets();
                    var templateIndexByName = GetSheetIndexByNameMap(templateSheets);
                    // Copies are appended after the original sheets, so the originals keep the
                    // indexes recorded in the map.
                    var tempIndex = templateSheets.Length - 1;
                    foreach (var sheetDescription in _report.Sheets)
                    {
                        if (!string.IsNullOrEmpty(sheetDescription.TemplateSheetName) && templateIndexByName.TryGetValue(sheetDescription.TemplateSheetName, out int index))
                        {
                            tempIndex++;
                            workbook.copySheet(index, sheetDescription.Name, tempIndex);
                        }
                    }

                    // Removing index 0 once per original sheet deletes exactly the originals and
                    // leaves the copies in description order. Example: template sheets T1, T2 and
                    // descriptions X from T2, Y from T1 and Z from an unknown name give X, Y, and
                    // Z is skipped.
                    for (int i = 0; i < templateSheets.Length; i++)
                    {
                        workbook.removeSheet(0);
                    }

                    workbook.write();
                }
                finally
                {
                    workbook.close();
                }

                // The written file is read through memory so the same path can be reopened for
                // writing.
                copiedTemplate = Jxl.Workbook.getWorkbook(CreateStreamFromFile(filepath));
            }

            return Jxl.Workbook.CreateWorkbook(new FileInfo(filepath), copiedTemplate);
        }

        private System.Collections.Generic.Dictionary<string, int> GetSheetIndexByNameMap(WritableSheet[] sheets)
        {
            var sheetIndexByName = new System.Collections.Generic.Dictionary<string, int>();
            for (int i = 0; i < sheets.Length; i++)
            {
                // When sheet names repeat, the last index wins.
                sheetIndexByName[sheets[i].getName()] = i;
            }
            return sheetIndexByName;
        }
    }
}
