/*
 * Runs the customizable Excel import against real workbooks that each test writes with NPOI into
 * its own temp folder. AutoBindingView raises FileChosen with the path so the presenter can read
 * the file. It keeps the RangeData, bindings and header handed to Setup, and builds rows from them
 * when data is asked for. Messages collects error texts, so a test can check that no failure or
 * exactly one failure was reported. The last test uses no presenter: it drives the document
 * reader, table parser and column extractor directly with a saved mapping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Domain.Справочники;
using Costs.Presentation.CustomizableTableImportFromDocument;
using Costs.Presentation.Presenters.Import.CustomizableImportFromExcel;
using Mirivex.Clr.Standard;
using Costs.Tools.CustomizableImportFromExcel;
using Mirivex.CustomizableImportFromExcel;
using Mirivex.UICommon;
using NPOI.XSSF.UserModel;
using Xunit;
using Record = Costs.Tools.CustomizableImportFromExcel.Record;

namespace Costs.Tests.Excel
{
    /// <summary>
    /// The customizable import from Excel: the presenter reads the chosen file, the column bindings are guessed from the
    /// header by the field list the presenter builds, and the rows come back as records.
    /// </summary>
    public class CustomizableImportTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the GUID suffix gives every test its own
        /// folder and no two tests share a file.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "excel-import-tests-" + Guid.NewGuid().ToString("N"));

        public CustomizableImportTests() => Directory.CreateDirectory(_dir);

        /// <summary>
        /// Recursive delete removes every workbook the test wrote, together with the folder.
        /// </summary>
        public void Dispose() => Directory.Delete(_dir, true);

        /// <summary>
        /// Stands in for the mapping dialog: binds the columns with the project's guess and builds every row below the
        /// header that converts without errors.
        /// </summary>
        private class AutoBindingView : ICustomizableImportFromExcelView
        {
            /// <summary>
            /// The three fields below stay null until Setup runs, so the data getters only work
            /// after the presenter has called Setup.
            /// </summary>
            private RangeData data;
            private BindingSettings bindings;
            private Record header;
            /// <summary>
            /// Holds the last value passed to SetЗагрузитьButtonEnabled; the tests read it as
            /// whether loading was allowed after the file was read.
            /// </summary>
            public bool Loaded;

            /// <summary>
            /// Every event starts with an empty handler, so raising it never throws
            /// NullReferenceException even when nothing has subscribed.
            /// </summary>
            public event EventHandler<ObjectEventArgs<string>> FileChosen = (a, b) => { };
            public event EventHandler ЗагрузитьClick = (a, b) => { };
            public event EventHandler<UpdateValidationInfoEventArgs> OnValidate = (a, b) => { };
            public event EventHandler FocusedRecordChanged = (a, b) => { };
            public event EventHandler<BindingChangedEventArgs> BindingChanged = (a, b) => { };
            public event EventHandler SelectionChanged = (a, b) => { };
            public event EventHandler DownloadExampleClick = (a, b) => { };

            /// <summary>
            /// Raises FileChosen synchronously, so whatever the presenter does with the file is
            /// done before ChooseFile returns.
            /// </summary>
            public void ChooseFile(string path) => FileChosen(this, new ObjectEventArgs<string>(path));
            public IntPtr Handle => IntPtr.Zero;
            public DialogResult ShowDialog() => DialogResult.OK;
            public void Close(DialogResult dialogResult) { }
            public void SetTitle(string title) { }
            public void SetFileName(string fileName) { }
            public void SetЗагрузитьButtonEnabled(bool enabled) => Loaded = enabled;

            /// <summary>
            /// BindingSettings is sized by RecordCapacity, and the guess fills it from the sheet
            /// data and the field list. The header record is then found by the same rules, and its
            /// RecordIndex later marks where data rows begin.
            /// </summary>
            public void Setup(RangeData rangeData, PropertyInfoList infoList, IBindingSettingsGuessRules guessRules, FixedColumns fixedColumns)
            {
                data = rangeData;
                bindings = new BindingSettings(rangeData.RecordCapacity);
                var guess = new BindingSettingsGuess(guessRules);
                guess.Guess(rangeData, infoList, bindings);
                header = guess.Rules.GuessHeader(rangeData, infoList);
            }

            public void InvalidateGrid() { }
            public void InvalidateRecord(int recordIndex) { }
            public void Select<T>(Action<RecordActionEventArgs<T>> action) where T : new() { }

            /// <summary>
            /// Keeps only records strictly below the header that have no conversion errors under
            /// the guessed bindings, and creates a T from each. In the first test the title (index
            /// 0) and header (index 1) are dropped, and records 2 and 3 become rows.
            /// </summary>
            public IList<T> GetValidData<T>() where T : new() =>
                data.Where(x => x.RecordIndex > header.RecordIndex && !bindings.GetErrors(x).Any())
                    .Select(x => bindings.Create<T>(x)).ToList();

            public IList<T> GetSelectedData<T>() where T : new() => GetValidData<T>();
            /// <summary>
            /// Unlike GetValidData, this has no header or error filter, so title and header records
            /// are converted too.
            /// </summary>
            public IList<T> GetAllData<T>() where T : new() => data.Select(x => bindings.Create<T>(x)).ToList();
            public T GetFocusedRecord<T>() where T : new() => default(T);
            public bool IsPropertyBinded<T, TProp>(Expression<Func<T, TProp>> member) where T : new() => false;
            public bool DownloadExampleVisible { get; set; }
        }

        private class Messages : IMessageView
        {
            public readonly List<string> Errors = new List<string>();
            public void Info(string text, string caption = null) { }
            public void Error(string text, string caption = null) => Errors.Add(text);
            public void Warning(string text, string caption = null) { }
            /// <summary>
            /// Both Question overloads answer yes, so any confirmation the presenter asks for goes
            /// ahead.
            /// </summary>
            public bool Question(string text, string caption = null, bool defaultOk = true) => true;
            public bool Question(string text, string caption, string okText, string cancelText) => true;
            public bool? YesNoCancelQuestion(string text, string caption = null) => true;
        }

        /// <summary>
        /// Target type of the first test; the nullable Количество and СрокПоставки let a missing
        /// cell come out as null.
        /// </summary>
        public class Позиция
        {
            public string Наименование { get; set; }
            public decimal? Количество { get; set; }
            public DateTime? СрокПоставки { get; set; }
            public bool Срочно { get; set; }
        }

        /// <summary>
        /// An importer of the project's kind: the base flow of the customizable import with its own field list.
        /// </summary>
        private class ПозицияImportPresenter : CustomizableImportFromExcelPresenter<Позиция>
        {
            public ПозицияImportPresenter(ICustomizableImportFromExcelView view, IMessageView messageView) : base(view, messageView) { }

            /// <summary>
            /// Returning Ok means the column mapping is never rejected here, so only file reading
            /// and conversion decide the outcome.
            /// </summary>
            protected override ValidationResult ValidateСопоставлениеСтолбцов() => ValidationResult.Ok;

            /// <summary>
            /// The regex rules are matched against the header text. "наименование" finds
            /// "Наименование товара", "кол-во" finds "Кол-во, шт." and "срок" finds "Срок", so the
            /// test's header case differs from the patterns. Срочно has no regex rule; its header
            /// cell equals its Description exactly, and the test expects it bound.
            /// </summary>
            protected override PropertyInfoList GetPropertyInfoList() =>
                new PropertyInfoListBuilder<Позиция> { AddExactGuessRuleAutomatically = true }
                    .BindString(x => x.Наименование).Description("Наименование")
                    .RegexGuessRule("наименование", SearchLocation.Header)
                    .BindNullableDecimal(x => x.Количество).Description("Количество")
                    .RegexGuessRule("кол-во", SearchLocation.Header)
                    .BindNullableDate(x => x.СрокПоставки).Description("Срок поставки")
                    .RegexGuessRule("срок", SearchLocation.Header)
                    .BindBool(x => x.Срочно).Description("Срочно")
                    .InfoList;
        }

        /// <summary>
        /// The header order (Срок, Кол-во, Наименование, Срочно) differs from the field list, so
        /// the binding must follow the header text, not column position.
        /// </summary>
        [Fact]
        public void Import_HeaderFoundBelowTitle_ColumnsBoundByHeaderAndRowsConverted()
        {
            var path = Path.Combine(_dir, "positions.xlsx");
            var book = new XSSFWorkbook();
            var sheet = book.CreateSheet("Лист1");
            // A title row above the header, so the header guess has to skip it and pick row 1.
            sheet.CreateRow(0).CreateCell(0).SetCellValue("Заявка на закупку");
            var header = sheet.CreateRow(1);
            header.CreateCell(0).SetCellValue("Срок");
            header.CreateCell(1).SetCellValue("Кол-во, шт.");
            header.CreateCell(2).SetCellValue("Наименование товара");
            header.CreateCell(3).SetCellValue("Срочно");
            // The date is stored as a number; the dd.MM.yyyy format is what marks the cell as a
            // date for the import to read as DateTime.
            var dateStyle = book.CreateCellStyle();
            dateStyle.DataFormat = book.CreateDataFormat().GetFormat("dd.MM.yyyy");
            var r1 = sheet.CreateRow(2);
            var date = r1.CreateCell(0);
            date.SetCellValue(new DateTime(2025, 4, 1));
            date.CellStyle = dateStyle;
            // A double 12.5 in the sheet is expected to come back as decimal 12.5m.
            r1.CreateCell(1).SetCellValue(12.5);
            r1.CreateCell(2).SetCellValue("Бумага А4");
            r1.CreateCell(3).SetCellValue("Да");
            // The second row has no cell in column 0, so its СрокПоставки is expected to be null.
            // "нет" is expected to read as false, while "Да" in the first row reads as true.
            var r2 = sheet.CreateRow(3);
            r2.CreateCell(1).SetCellValue(3);
            r2.CreateCell(2).SetCellValue("Картридж");
            r2.CreateCell(3).SetCellValue("нет");
            using (var file = File.Create(path)) book.Write(file);
            var view = new AutoBindingView();
            var messages = new Messages();
            var presenter = new ПозицияImportPresenter(view, messages);

            view.ChooseFile(path);
            // Run comes after the file was chosen; its rows are checked against the two data rows
            // written above.
            var rows = presenter.Run();

            Assert.Empty(messages.Errors);
            Assert.True(view.Loaded);
            Assert.Equal(2, rows.Count);
            Assert.Equal("Бумага А4", rows[0].Наименование);
            Assert.Equal(12.5m, rows[0].Количество);
            Assert.Equal(new DateTime(2025, 4, 1), rows[0].СрокПоставки);
            Assert.True(rows[0].Срочно);
            Assert.Equal("Картридж", rows[1].Наименование);
            Assert.Null(rows[1].СрокПоставки);
            Assert.False(rows[1].Срочно);
        }

        /// <summary>
        /// The supplier import (reference books): headers guessed by the supplier field list, then the organisation type
        /// from the ИНН length and the ИП flag from the name.
        /// </summary>
        [Fact]
        public void Suppliers_TypeFromInnAndIpFlag()
        {
            var path = Path.Combine(_dir, "suppliers.xlsx");
            var book = new XSSFWorkbook();
            var sheet = book.CreateSheet("Лист1");
            // Row 0 is the header; a null entry leaves the cell uncreated, so the second supplier
            // has no КПП cell.
            string[][] rows =
            {
                new[] { "Наименование", "ИНН", "КПП", "Фактический адрес" },
                new[] { "ООО \"Ромашка\"", "7701234567", "770101001", "Москва, ул. Ленина, 1" },
                new[] { "ИП Петров Петр Петрович", "500100732259", null, "Тула" },
            };
            for (var r = 0; r < rows.Length; r++)
            {
                var row = sheet.CreateRow(r);
                for (var c = 0; c < rows[r].Length; c++)
                    if (rows[r][c] != null)
                        row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            using (var file = File.Create(path)) book.Write(file);
            var view = new AutoBindingView();
            // Uses the project's supplier presenter, with its own field list and post-processing,
            // not a test presenter.
            var presenter = new ПоставщикCustomizableImportFromExcelPresenter(view, new Messages());

            view.ChooseFile(path);
            var suppliers = presenter.Run();

            Assert.Equal(2, suppliers.Count);
            Assert.Equal("7701234567", suppliers[0].ИНН);
            Assert.Equal("770101001", suppliers[0].КПП);
            Assert.Equal("Москва, ул. Ленина, 1", suppliers[0].АдресМестаНахождения);
            // The ten-digit ИНН is expected to give ЮридическоеЛицо with ОКФС "16". The
            // twelve-digit ИНН, whose name starts with "ИП", gives ФизическоеЛицо with ИП set.
            Assert.Equal(ТипОрганизацииПоставщика.ЮридическоеЛицо, suppliers[0].ТипОрганизации);
            Assert.Equal("16", suppliers[0].ОКФС);
            Assert.Equal(ТипОрганизацииПоставщика.ФизическоеЛицо, suppliers[1].ТипОрганизации);
            Assert.True(suppliers[1].ИП);
        }

        [Fact]
        public void NotASpreadsheet_ReportedAndLoadStaysOff()
        {
            var path = Path.Combine(_dir, "notes.xlsx");
            // The .xlsx name carries plain text, so reading it as a workbook must fail.
            File.WriteAllText(path, "не книга Excel");
            var view = new AutoBindingView();
            var messages = new Messages();
            // The presenter is not stored; the test relies on it reacting to the view's FileChosen
            // event.
            new ПозицияImportPresenter(view, messages);

            view.ChooseFile(path);

            // Exactly one error message, and the load button never enabled.
            Assert.Single(messages.Errors);
            Assert.False(view.Loaded);
        }

        /// <summary>
        /// The table import from a document: two captions mapped to one document column, one line each, come out as
        /// a column per caption.
        /// </summary>
        [Fact]
        public void TableImport_TwoCaptionsInOneColumn_ExtractedAsColumnPerCaption()
        {
            var path = Path.Combine(_dir, "objects.xlsx");
            var book = new XSSFWorkbook();
            var sheet = book.CreateSheet("Лист1");
            // The line break splits each cell into two lines, which IndexInsideColumn later
            // addresses as 0 and 1.
            sheet.CreateRow(0).CreateCell(0).SetCellValue("шт\n5");
            sheet.CreateRow(1).CreateCell(0).SetCellValue("кг\n2");
            using (var file = File.Create(path)) book.Write(file);
            var reader = new ExcelDocumentReader();
            // The path must be accepted before ReadTables is called.
            Assert.True(reader.TrySetFilePath(path));
            // One sheet with one block of cells gives a single table.
            var table = reader.ReadTables(new DocumentReaderParams()).Tables.Single();
            var settings = BuildersHelper.BuildValuableColumnCaptionParseSettingsCollection();
            // a saved mapping: both captions in column A, the unit on the first line of the cell and the quantity on the second
            var unit = settings.Single(c => c.Caption == "Единица измерения объекта закупки");
            unit.Deserialize("{\"ColumnIndex\":0,\"IndexInsideColumn\":0}");
            var quantity = settings.Single(c => c.Caption == "Количество");
            quantity.Deserialize("{\"ColumnIndex\":0,\"IndexInsideColumn\":1}");

            // ParseTable applies the caption settings to the table, and ExtractColumns then groups
            // the parsed cells into one column per caption, two here.
            var columns = new TableColumnsExtractor().ExtractColumns(new TableParser().ParseTable(table, settings));

            Assert.Equal(2, columns.Length);
            Assert.Equal(new[] { "шт", "кг" }, columns.Single(c => c.ValuableColumnCaptionParseSettings == unit).ColumnTableCellParseResultList.Select(c => c.Value));
            Assert.Equal(new[] { "5", "2" }, columns.Single(c => c.ValuableColumnCaptionParseSettings == quantity).ColumnTableCellParseResultList.Select(c => c.Value));
        }
    }
}
