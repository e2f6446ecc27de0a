/*
 * Checks the project's Excel report generators by writing real files into a per-instance temp
 * folder and reading them back with NPOI or CSharpJExcel. Template tests build an .xlsx or .xls
 * template whose column A names the line templates. They fill an ОбычныйОтчет with a Global data
 * source and tagged lines, then run ExcelNPOIGeneratorService or ОбычныйОтчетHandler, with
 * RecordingUi collecting failures. The simple-report tests build an УпрощенныйОтчет in code and
 * write it with the NPOI generator, directly or after a JSON round trip, or to .xls with
 * УпрощенныйОтчетGenerator. One test drives ReportOutputFileCreator with PickOnceUi to check the
 * file name chosen once the first path fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CSharpJExcel.Jxl;
using Mirivex.Clr;
using Mirivex.Excel;
using Mirivex.Excel.Domain.ClassicGenerator;
using Mirivex.Excel.Domain.Common;
using Mirivex.Excel.Domain.SimpleGenerator;
using Mirivex.Excel.NPOI;
using Mirivex.Excel.NPOI.SimpleReportNpoi;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Costs.Tests.Excel
{
    public class ExcelReportTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test writes into a folder of its own.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "excel-tests-" + Guid.NewGuid().ToString("N"));

        public ExcelReportTests() => Directory.CreateDirectory(_dir);

        /// <summary>
        /// Recursive delete removes the templates and outputs together with the folder.
        /// </summary>
        public void Dispose() => Directory.Delete(_dir, true);

        /// <summary>
        /// Records every failure message. AskDifferentLocation answers null, so the generator is
        /// never given a second place to write.
        /// </summary>
        private class RecordingUi : IReportCreatorUi
        {
            public readonly List<string> Failures = new List<string>();
            public void ReportFailure(string message) => Failures.Add(message);
            public string AskDifferentLocation(string defaultPath, string message) => null;
            public void ShowGenerationWarnings(string msg) { }
        }

        /// <summary>
        /// A template of the plainest form: column A is the service column naming the line templates,
        /// a global tag above and a mixed-text global tag below the table.
        /// </summary>
        private string WriteTemplate()
        {
            var path = Path.Combine(_dir, "template.xlsx");
            var book = new XSSFWorkbook();
            var sheet = book.CreateSheet("Шаблон");
            var header = sheet.CreateRow(0);
            // Global tag in column B of row 0; once service column A is dropped, it is read back
            // from column A.
            header.CreateCell(1).SetCellValue("{Заголовок}");
            var line = sheet.CreateRow(1);
            // "Позиция" in the service column is the line-template name that AddLine's second
            // argument refers to.
            line.CreateCell(0).SetCellValue("Позиция");
            line.CreateCell(1).SetCellValue("{Наименование}");
            line.CreateCell(2).SetCellValue("{Сумма}");
            var total = sheet.CreateRow(2);
            // Mixed text: only the {Итого} part is replaced, and the words around it stay.
            total.CreateCell(1).SetCellValue("Итого: {Итого} руб.");
            using (var file = File.Create(path)) book.Write(file);
            return path;
        }

        [Fact]
        public void TemplateReport_FillsLinesAndGlobalsAndDropsServiceColumn()
        {
            // Global supplies the header and total tags, and each AddLine supplies the tags of one
            // copy of the "Позиция" row.
            var отчет = new ОбычныйОтчет();
            var лист = new ЛистОбычногоОтчета
            {
                Name = "Отчет",
                Global = new ReflectionReportDataSource(new { Заголовок = "Закупки 2025", Итого = 350 })
            };
            лист.AddLine(new ReflectionReportDataSource(new { Наименование = "Бумага", Сумма = 100.5 }), "Позиция");
            // The lowercase name is expected to fill the same template row, so line names are
            // matched without regard to case.
            лист.AddLine(new ReflectionReportDataSource(new { Наименование = "Картридж", Сумма = 249.5 }), "позиция");
            отчет.Sheets.Add(лист);
            var output = Path.Combine(_dir, "out.xlsx");
            var ui = new RecordingUi();

            new ExcelNPOIGeneratorService(new DummyLogger(), ui).Run(WriteTemplate(), отчет, output, false);

            Assert.Empty(ui.Failures);
            using (var file = File.OpenRead(output))
            {
                // Expected layout: row 0 is the header, rows 1 and 2 are the two lines made from
                // the single template row, and row 3 is the total, pushed down by one. Every value
                // sits one column left because column A is gone.
                var sheet = new XSSFWorkbook(file).GetSheetAt(0);
                Assert.Equal("Отчет", sheet.SheetName);
                Assert.Equal("Закупки 2025", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("Бумага", sheet.GetRow(1).GetCell(0).StringCellValue);
                // The double 100.5 comes out as a numeric cell, not as text.
                Assert.Equal(100.5, sheet.GetRow(1).GetCell(1).NumericCellValue);
                Assert.Equal("Картридж", sheet.GetRow(2).GetCell(0).StringCellValue);
                Assert.Equal(249.5, sheet.GetRow(2).GetCell(1).NumericCellValue);
                Assert.Equal("Итого: 350 руб.", sheet.GetRow(3).GetCell(0).StringCellValue);
            }
        }

        /// <summary>
        /// A blank row (never written to the file) between the table and the total: the total still moves with
        /// the lines and loses the service column like every other row.
        /// </summary>
        [Fact]
        public void TemplateReport_BlankRowBeforeTotal_TotalFollowsTheLines()
        {
            var template = Path.Combine(_dir, "gap.xlsx");
            var book = new XSSFWorkbook();
            var sheet = book.CreateSheet("Шаблон");
            // Rows 0, 1 and 3 are created, and row 2 does not exist in the file.
            sheet.CreateRow(0).CreateCell(1).SetCellValue("{Заголовок}");
            var line = sheet.CreateRow(1);
            line.CreateCell(0).SetCellValue("Позиция");
            line.CreateCell(1).SetCellValue("{Наименование}");
            // With two lines in rows 1 and 2, the empty row moves to 3 and the total to row 4.
            sheet.CreateRow(3).CreateCell(1).SetCellValue("Итого: {Итого} руб.");
            using (var file = File.Create(template)) book.Write(file);
            var отчет = new ОбычныйОтчет();
            var лист = new ЛистОбычногоОтчета { Name = "Отчет", Global = new ReflectionReportDataSource(new { Заголовок = "Закупки", Итого = 350 }) };
            лист.AddLine(new ReflectionReportDataSource(new { Наименование = "Бумага" }), "Позиция");
            лист.AddLine(new ReflectionReportDataSource(new { Наименование = "Картридж" }), "Позиция");
            отчет.Sheets.Add(лист);
            var output = Path.Combine(_dir, "gap-out.xlsx");
            var ui = new RecordingUi();

            new ExcelNPOIGeneratorService(new DummyLogger(), ui).Run(template, отчет, output, false);

            Assert.Empty(ui.Failures);
            using (var file = File.OpenRead(output))
            {
                var read = new XSSFWorkbook(file).GetSheetAt(0);
                Assert.Equal("Бумага", read.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal("Картридж", read.GetRow(2).GetCell(0).StringCellValue);
                Assert.Equal("Итого: 350 руб.", read.GetRow(4)?.GetCell(0)?.StringCellValue);
                // Nothing is written below the moved total.
                Assert.Null(read.GetRow(5));
            }
        }

        [Fact]
        public void TemplateReport_UnknownLineTag_IsReportedAndNoFileWritten()
        {
            var отчет = new ОбычныйОтчет();
            var лист = new ЛистОбычногоОтчета { Global = new ReflectionReportDataSource(new { Заголовок = "x", Итого = 0 }) };
            // The data source's property name does not match the template's {Наименование} tag, so
            // the line cannot be filled.
            лист.AddLine(new ReflectionReportDataSource(new { Наименовние = "опечатка", Сумма = 1 }), "Позиция");
            отчет.Sheets.Add(лист);
            var output = Path.Combine(_dir, "bad.xlsx");
            var ui = new RecordingUi();

            new ExcelNPOIGeneratorService(new DummyLogger(), ui).Run(WriteTemplate(), отчет, output, false);

            // Exactly one failure: the message names the template tag and the data source's tag,
            // and no output file is created.
            var failure = Assert.Single(ui.Failures);
            Assert.Contains("метки Наименование: {Наименовние}", failure);
            Assert.False(File.Exists(output));
        }

        private class TitleDataSource : ExtendedReportDataSourceBase
        {
            /// <summary>
            /// Only "Заголовок" is registered, so the source knows no value for {Итого}.
            /// </summary>
            public TitleDataSource() => AddMap("Заголовок", () => "Закупки 2025");
        }

        /// <summary>
        /// Globals from a data source of registered tags that does not know the total's tag: the tag in the
        /// mixed-text total is left as written, as with the other data sources, and the report is written.
        /// </summary>
        [Fact]
        public void TemplateReport_TagUnknownToRegisteredTagsSource_IsLeftInMixedText()
        {
            var отчет = new ОбычныйОтчет();
            var лист = new ЛистОбычногоОтчета { Name = "Отчет", Global = new TitleDataSource() };
            лист.AddLine(new ReflectionReportDataSource(new { Наименование = "Бумага", Сумма = 100.5 }), "Позиция");
            отчет.Sheets.Add(лист);
            var output = Path.Combine(_dir, "registered.xlsx");
            var ui = new RecordingUi();

            new ExcelNPOIGeneratorService(new DummyLogger(), ui).Run(WriteTemplate(), отчет, output, false);

            Assert.Empty(ui.Failures);
            using (var file = File.OpenRead(output))
            {
                var sheet = new XSSFWorkbook(file).GetSheetAt(0);
                Assert.Equal("Закупки 2025", sheet.GetRow(0).GetCell(0).StringCellValue);
                // With one line, the total stays in row 2, and its tag remains as written instead
                // of failing the report.
                Assert.Equal("Итого: {Итого} руб.", sheet.GetRow(2).GetCell(0).StringCellValue);
            }
        }

        /// <summary>
        /// A column the report removes (not the first): the columns to its right move left into its place.
        /// </summary>
        [Fact]
        public void TemplateReport_ColumnToRemove_FollowingColumnsMoveLeft()
        {
            var template = Path.Combine(_dir, "columns.xlsx");
            var book = new XSSFWorkbook();
            var sheet = book.CreateSheet("Шаблон");
            // Column A is the service column, followed by Наименование, Код and Сумма in B to D.
            var line = sheet.CreateRow(0);
            line.CreateCell(0).SetCellValue("Позиция");
            line.CreateCell(1).SetCellValue("{Наименование}");
            line.CreateCell(2).SetCellValue("{Код}");
            line.CreateCell(3).SetCellValue("{Сумма}");
            using (var file = File.Create(template)) book.Write(file);
            var отчет = new ОбычныйОтчет();
            var лист = new ЛистОбычногоОтчета { Name = "Отчет", Global = new ReflectionReportDataSource(new { }) };
            лист.AddLine(new ReflectionReportDataSource(new { Наименование = "Бумага", Код = "17.12", Сумма = 100.5 }), "Позиция");
            // The asserts show this index counts from the first column left after the service
            // column goes (Наименование 0, Код 1, Сумма 2). So Код is removed and Сумма moves from
            // 2 to 1.
            лист.ColumnsToRemove.Add(1);
            отчет.Sheets.Add(лист);
            var output = Path.Combine(_dir, "columns-out.xlsx");
            var ui = new RecordingUi();

            new ExcelNPOIGeneratorService(new DummyLogger(), ui).Run(template, отчет, output, false);

            Assert.Empty(ui.Failures);
            using (var file = File.OpenRead(output))
            {
                var read = new XSSFWorkbook(file).GetSheetAt(0);
                Assert.Equal("Бумага", read.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal(100.5, read.GetRow(0).GetCell(1)?.NumericCellValue);
            }
        }

        /// <summary>
        /// Answers with the given path on the first call and null on every later call, so a second
        /// request for a location gets no answer.
        /// </summary>
        private class PickOnceUi : IReportCreatorUi
        {
            private string _picked;
            public PickOnceUi(string picked) => _picked = picked;
            public void ReportFailure(string message) { }
            public string AskDifferentLocation(string defaultPath, string message)
            {
                var picked = _picked;
                _picked = null;
                return picked;
            }
            public void ShowGenerationWarnings(string msg) { }
        }

        /// <summary>
        /// The first place cannot take the file, and the user picks a name already taken in another
        /// folder: the file is numbered in the folder picked.
        /// </summary>
        [Fact]
        public void OutputFile_TakenNameInTheFolderPicked_IsNumberedThere()
        {
            var picked = Path.Combine(_dir, "Отчет.xlsx");
            // Creates the picked file in advance, so its name is already taken.
            File.WriteAllText(picked, "");

            // The first path is in a folder that does not exist, so the creator has to ask the UI,
            // which answers with the taken name.
            var path = global::Mirivex.Domain.Отчеты.Common.ReportOutputFileCreator.CreateOutputFile(
                Path.Combine(_dir, "нет такой папки", "Отчет.xlsx"), new PickOnceUi(picked), new DummyLogger());

            // The taken "Отчет.xlsx" leads to "Отчет (1).xlsx" in the picked folder, and that file
            // is created.
            Assert.Equal(Path.Combine(_dir, "Отчет (1).xlsx"), path);
            Assert.True(File.Exists(path));
        }

        /// <summary>
        /// Three columns: the header sets column 1 to Integer and column 2 to ShortDate. Then come
        /// one data row and an Итоги row, which the first simple-report test expects in bold.
        /// </summary>
        private static УпрощенныйОтчет MakeSimpleReport()
        {
            var отчет = new УпрощенныйОтчет("Поставщики");
            var лист = отчет.ДобавитьЛист("Поставщики", 3);
            var header = лист.ДобавитьЗаголовок();
            header[0] = "Поставщик";
            header[1] = "Контрактов";
            header[2] = "Дата";
            header.SetFormat(1, ТипСтолбцаУпрощенногоОтчета.Integer);
            header.SetFormat(2, ТипСтолбцаУпрощенногоОтчета.ShortDate);
            var строка = лист.ДобавитьСтроку();
            строка[0] = "ООО Ромашка";
            строка[1] = 12;
            строка[2] = new DateTime(2025, 3, 14);
            var итог = лист.ДобавитьСтроку();
            итог.ТипСтроки = ТипСтрокиУпрощенногоОтчета.Итоги;
            итог[0] = "Итого";
            итог[1] = 12;
            return отчет;
        }

        /// <summary>
        /// The server's path: the report arrives as the serializer's JSON and is written with NPOI.
        /// </summary>
        [Fact]
        public void SimpleReport_FromJson_NpoiGeneratorWritesHeaderAndLines()
        {
            var output = Path.Combine(_dir, "simple.xlsx");
            var serializer = new УпрощенныйОтчетSerializer();

            // Serialize then Deserialize, so what NPOI writes comes from the JSON form and shows
            // the round trip keeps values and column formats.
            new УпрощенныйОтчетNpoiGenerator().Generate(output, serializer.Deserialize(serializer.Serialize(MakeSimpleReport())));

            using (var file = File.OpenRead(output))
            {
                var sheet = WorkbookFactory.Create(file).GetSheet("Поставщики");
                Assert.Equal("Поставщик", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("ООО Ромашка", sheet.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal(12, sheet.GetRow(1).GetCell(1).NumericCellValue);
                // DateCellValue reads the cell back as a date, checking that the ShortDate format
                // came through.
                Assert.Equal(new DateTime(2025, 3, 14), sheet.GetRow(1).GetCell(2).DateCellValue);
                Assert.Equal("Итого", sheet.GetRow(2).GetCell(0).StringCellValue);
                Assert.True(sheet.GetRow(2).GetCell(0).CellStyle.GetFont(sheet.Workbook).IsBold);
            }
        }

        /// <summary>
        /// A column that is a date only on the second sheet: its cells there get the date format.
        /// </summary>
        [Fact]
        public void SimpleReport_DateColumnOnSecondSheetOnly_IsWritten()
        {
            // Column 2 holds a number on the first sheet and a date on the second, with the date
            // format set only on the second sheet's header.
            var отчет = new УпрощенныйОтчет("Сводка");
            var первый = отчет.ДобавитьЛист("Количество", 3);
            первый.ДобавитьЗаголовок()[2] = "Контрактов";
            var строка = первый.ДобавитьСтроку();
            строка[0] = "ООО Ромашка";
            строка[2] = 12;
            var второй = отчет.ДобавитьЛист("Даты", 3);
            var header = второй.ДобавитьЗаголовок();
            header[2] = "Дата";
            header.SetFormat(2, ТипСтолбцаУпрощенногоОтчета.ShortDate);
            строка = второй.ДобавитьСтроку();
            строка[0] = "ООО Ромашка";
            строка[2] = new DateTime(2025, 3, 14);
            var output = Path.Combine(_dir, "two-sheets.xlsx");

            new УпрощенныйОтчетNpoiGenerator().Generate(output, отчет);

            using (var file = File.OpenRead(output))
            {
                var book = WorkbookFactory.Create(file);
                // Row 0 is the header on each sheet, so the values are in row 1.
                Assert.Equal(12, book.GetSheet("Количество").GetRow(1).GetCell(2).NumericCellValue);
                Assert.Equal(new DateTime(2025, 3, 14), book.GetSheet("Даты").GetRow(1).GetCell(2).DateCellValue);
            }
        }

        [Fact]
        public void SimpleReport_XlsThroughJExcelSurface_ReadsBack()
        {
            var output = Path.Combine(_dir, "simple.xls");

            // The same report written to .xls through УпрощенныйОтчетGenerator, then read by both
            // NPOI's HSSF and CSharpJExcel.
            new УпрощенныйОтчетGenerator().Generate(output, MakeSimpleReport());

            using (var file = File.OpenRead(output))
            {
                var sheet = new HSSFWorkbook(file).GetSheet("Поставщики");
                Assert.Equal("Контрактов", sheet.GetRow(0).GetCell(1).StringCellValue);
                Assert.Equal("ООО Ромашка", sheet.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal(12, sheet.GetRow(1).GetCell(1).NumericCellValue);
                Assert.Equal(new DateTime(2025, 3, 14), sheet.GetRow(1).GetCell(2).DateCellValue);
            }
            using (var file = File.OpenRead(output))
            {
                var read = Workbook.getWorkbook(file).getSheet(0);
                // getCell takes the column first, so (0, 2) is column A of the Итоги row.
                Assert.Equal("Итого", read.getCell(0, 2).getContents());
            }
        }

        /// <summary>
        /// The client's report path (ReportsUi xls service): the classic generator fills an .xls template through the
        /// CSharpJExcel surface.
        /// </summary>
        [Fact]
        public void ClassicReport_FillsXlsTemplateLines()
        {
            var template = Path.Combine(_dir, "template.xls");
            var book = new HSSFWorkbook();
            var sheet = book.CreateSheet("Шаблон");
            sheet.CreateRow(0).CreateCell(1).SetCellValue("{Заголовок}");
            var line = sheet.CreateRow(1);
            line.CreateCell(0).SetCellValue("Позиция");
            line.CreateCell(1).SetCellValue("{Наименование}");
            // An .xls template of the same form, with column A as the service column.
            using (var file = File.Create(template)) book.Write(file);
            var отчет = new ОбычныйОтчет();
            var лист = new ЛистОбычногоОтчета { Name = "Отчет", Global = new ReflectionReportDataSource(new { Заголовок = "Закупки" }) };
            лист.AddLine(new ReflectionReportDataSource(new { Наименование = "Бумага" }), "Позиция");
            лист.AddLine(new ReflectionReportDataSource(new { Наименование = "Картридж" }), "Позиция");
            отчет.Sheets.Add(лист);
            var output = Path.Combine(_dir, "classic.xls");
            var ui = new RecordingUi();

            // ОбычныйОтчетHandler is the classic generator's entry point; the asserts expect the
            // service column dropped and one row per line, as with the NPOI generator.
            new ОбычныйОтчетHandler(new DummyLogger(), ui).Run(template, отчет, output);

            Assert.Empty(ui.Failures);
            using (var file = File.OpenRead(output))
            {
                var read = new HSSFWorkbook(file).GetSheetAt(0);
                Assert.Equal("Закупки", read.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("Бумага", read.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal("Картридж", read.GetRow(2).GetCell(0).StringCellValue);
            }
        }

        /// <summary>
        /// A report with more sheets than its template has, and no list creator to add them: the template's sheet is
        /// filled as with one report sheet, and the sheet the template lacks is left out instead of failing the report.
        /// </summary>
        [Fact]
        public void ClassicReport_MoreReportSheetsThanTemplateSheets_FillsTheTemplateSheets()
        {
            var template = Path.Combine(_dir, "template.xls");
            var book = new HSSFWorkbook();
            book.CreateSheet("Шаблон").CreateRow(0).CreateCell(1).SetCellValue("{Заголовок}");
            using (var file = File.Create(template)) book.Write(file);
            var отчет = new ОбычныйОтчет();
            // Two report sheets against a one-sheet template.
            отчет.Sheets.Add(new ЛистОбычногоОтчета { Name = "Отчет", Global = new ReflectionReportDataSource(new { Заголовок = "Закупки" }) });
            отчет.Sheets.Add(new ЛистОбычногоОтчета { Name = "Итоги", Global = new ReflectionReportDataSource(new { Заголовок = "Итоги" }) });
            var output = Path.Combine(_dir, "classic.xls");
            var ui = new RecordingUi();

            new ОбычныйОтчетHandler(new DummyLogger(), ui).Run(template, отчет, output);

            Assert.Empty(ui.Failures);
            using (var file = File.OpenRead(output))
            {
                var read = new HSSFWorkbook(file);
                // One sheet is written, filled from the first report sheet, and no failure is
                // reported.
                Assert.Equal(1, read.NumberOfSheets);
                Assert.Equal("Закупки", read.GetSheetAt(0).GetRow(0).GetCell(0).StringCellValue);
            }
        }

        /// <summary>
        /// A report of sheets copied from template sheets that names no sheet keeps the template's sheets as they are.
        /// </summary>
        [Fact]
        public void ClassicReport_CopiedSheetsReportWithoutSheets_KeepsTheTemplateSheets()
        {
            var template = Path.Combine(_dir, "template.xls");
            var book = new HSSFWorkbook();
            book.CreateSheet("Титул").CreateRow(0).CreateCell(0).SetCellValue("Отчет о закупках");
            // The template has two sheets, each with one text cell and no tags.
            book.CreateSheet("Приложение").CreateRow(0).CreateCell(0).SetCellValue("Перечень");
            using (var file = File.Create(template)) book.Write(file);
            var output = Path.Combine(_dir, "copied.xls");
            var ui = new RecordingUi();

            // The report names no sheet to copy.
            new ОбычныйОтчетHandler(new DummyLogger(), ui).Run(template, new ОтчетСЛистамиДляКопирования(), output);

            Assert.Empty(ui.Failures);
            using (var file = File.OpenRead(output))
            {
                var read = new HSSFWorkbook(file);
                // The output keeps the template's sheet names in their order, and their contents
                // unchanged.
                Assert.Equal(new[] { "Титул", "Приложение" }, Enumerable.Range(0, read.NumberOfSheets).Select(i => read.GetSheetName(i)));
                Assert.Equal("Отчет о закупках", read.GetSheet("Титул").GetRow(0).GetCell(0).StringCellValue);
            }
        }
    }
}
