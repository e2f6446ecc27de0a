/*
 * Writes a simplified report to an .xlsx file with NPOI, without a template.
 * УпрощенныйОтчетNpoiGenerator opens the output stream, creates an empty XSSF workbook and passes
 * it with the report to УпрощенныйОтчетEngine. The engine's Generate registers the dd.MM.yyyy
 * format and the heading style, then builds one sheet per report sheet, with the header in row 0
 * and lines below it. Cell styles are cached per sheet by row type and either indent (first
 * column) or column index (other columns). The workbook reaches the stream only after the engine
 * finishes.
 */
using System;
using System.Collections.Generic;
using NPOI.SS.UserModel;
using Mirivex.Excel.Domain.Common;

namespace Mirivex.Excel.NPOI.SimpleReportNpoi
{
    internal class УпрощенныйОтчетEngine
    {
        private IWorkbook _workbook;

        private ICellStyle _заголовокCellStyle;

        /// <summary>
        /// Current sheet and its report data, set by CreateSheets at the start of each sheet; the
        /// row, header and style helpers read them, so they only hold meaning inside that loop.
        /// </summary>
        private ISheet _currentSheet;

        private ЛистУпрощенногоОтчета _currentЛист;
        private readonly УпрощенныйОтчет _отчет;

        /// <summary>
        /// Index of the dd.MM.yyyy data format, set in Generate before any style is filled;
        /// ShortDate columns take it.
        /// </summary>
        private short _dateFormatIndex;
        /// <summary>
        /// First-column styles keyed by row type and indent; the other dictionary keys non-first
        /// columns by row type and column index.
        /// </summary>
        private Dictionary<(ТипСтрокиУпрощенногоОтчета, int), ICellStyle> _стилиПервойКолонки = new Dictionary<(ТипСтрокиУпрощенногоОтчета, int), ICellStyle>();
        private Dictionary<(ТипСтрокиУпрощенногоОтчета, int), ICellStyle> _стилиНеПервойКолонки = new Dictionary<(ТипСтрокиУпрощенногоОтчета, int), ICellStyle>();

        public УпрощенныйОтчетEngine(УпрощенныйОтчет отчет, IWorkbook workbook)
        {
            _отчет = отчет;
            _workbook = workbook;
        }

        public void Generate()
        {
            // Must come before CreateSheets, since the Fill methods copy this index into each new
            // style.
            _dateFormatIndex = _workbook.CreateDataFormat().GetFormat("dd.MM.yyyy");
            _заголовокCellStyle = CreateЗаголовокCellStyle();

            CreateSheets();

        }

        private ICellStyle CreateЗаголовокCellStyle()
        {
            var stl = this._workbook.CreateCellStyle();
            stl.BorderBottom = global::NPOI.SS.UserModel.BorderStyle.Medium;
            stl.BorderLeft = global::NPOI.SS.UserModel.BorderStyle.Medium;
            stl.BorderRight = global::NPOI.SS.UserModel.BorderStyle.Medium;
            stl.BorderTop = global::NPOI.SS.UserModel.BorderStyle.Medium;
            return stl;
        }

        private void CreateSheets()
        {
            foreach (var лист in _отчет.Sheets)
            {
                _currentSheet = _workbook.CreateSheet(лист.ИмяЛиста);
                _currentЛист = лист;
                _стилиПервойКолонки.Clear();
                _стилиНеПервойКолонки.Clear();

                int headerOffset = 0;
                if(лист.Header != null)
                {
                    CreateЗаголовок(лист.Header);
                    headerOffset = 1;
                }
                // Runs before CreateRows, so autosized widths are measured from header cells only;
                // data cells added later do not widen these columns.
                if (лист.Header != null)
                    AutoSizeColumns(лист.Header);
                CreateRows(лист, headerOffset);
            }
        }

        private void CreateRows(ЛистУпрощенногоОтчета лист, int headerOffset)
        {
            for (int i = 0; i < лист.Lines.Count; i++)
            {
                var строка = лист.Lines[i];
                var row = _currentSheet.CreateRow(i + headerOffset);

                // A line with no columns still gets an empty row. For three columns, column 0
                // takes the indent-keyed style and columns 1 and 2 each take a column-keyed style.
                if (строка.ColumnCount > 0)
                {
                    var cellStyle = this.CreateПервыйСтолбецStyle(строка.ТипСтроки, строка.Отступ);
                    AddCell(row, 0, cellStyle, строка[0]);
                }

                for (int n = 1; n < строка.ColumnCount; n++)
                {
                    var cellStyle = this.CreateНеПервыйСтолбецStyle(строка.ТипСтроки, n);
                    AddCell(row, n, cellStyle, строка[n]);
                }
            }
        }

        private ICellStyle CreateНеПервыйСтолбецStyle(ТипСтрокиУпрощенногоОтчета типСтроки, int columnIndex)
        {
            // The cache is cleared for each sheet, so a key created on one sheet is not reused on
            // later sheets. The date format comes from the current sheet's heading.
            var key = (типСтроки, columnIndex);
            ICellStyle outStyle;
            if (_стилиНеПервойКолонки.TryGetValue(key, out outStyle))
                return outStyle;

            var cellStyle = _workbook.CreateCellStyle();
            // Without a header this is null, so the style gets no date format and DateTime values
            // in such columns then throw in SetCellValue.
            ТипСтолбцаУпрощенногоОтчета? format = _currentЛист.Header?.GetFormat(columnIndex);
            FillНеПервыйСтолбецStyle(cellStyle, типСтроки, format);
            this._стилиНеПервойКолонки[key] = cellStyle;
            return cellStyle;
        }


        /// <summary>
        /// Column 0 is keyed by indent instead of index, so a Группа line and an Итоги line at
        /// indent 2 get different styles, while two lines of the same type and indent share one.
        /// </summary>
        private ICellStyle CreateПервыйСтолбецStyle(ТипСтрокиУпрощенногоОтчета типСтроки, int отступ)
        {
            var key = (типСтроки, отступ);
            ICellStyle outStyle;
            if (_стилиПервойКолонки.TryGetValue(key, out outStyle))
                return outStyle;

            var cellStyle = this._workbook.CreateCellStyle();

            ТипСтолбцаУпрощенногоОтчета? format = _currentЛист.Header?.GetFormat(0);
            FillПервыйСтолбецStyle(cellStyle, типСтроки, format, отступ);
            this._стилиПервойКолонки[key] = cellStyle;
            return cellStyle;
        }

        private void FillПервыйСтолбецStyle(ICellStyle style, ТипСтрокиУпрощенногоОтчета типСтроки, ТипСтолбцаУпрощенногоОтчета? format, int отступ)
        {
            // Indent 0 keeps the default alignment; otherwise the text is left-aligned and
            // indented by this many steps, the int being cast down to short.
            if (отступ != 0)
            {
                style.Alignment = HorizontalAlignment.Left;
                style.Indention = (short)отступ;
            }

            // Группа and Итоги rows are bold; each cached style gets its own new font, so a sheet
            // creates at most one bold font per style key.
            if (типСтроки == ТипСтрокиУпрощенногоОтчета.Группа || типСтроки == ТипСтрокиУпрощенногоОтчета.Итоги)
            {
                var font = _workbook.CreateFont();
                font.IsBold = true;
                style.SetFont(font);
            }

            style.BorderBottom = global::NPOI.SS.UserModel.BorderStyle.Thin;
            style.BorderLeft = global::NPOI.SS.UserModel.BorderStyle.Thin;
            style.BorderRight = global::NPOI.SS.UserModel.BorderStyle.Thin;
            style.BorderTop = global::NPOI.SS.UserModel.BorderStyle.Thin;

            if (format == ТипСтолбцаУпрощенногоОтчета.ShortDate)
                style.DataFormat = _dateFormatIndex;
        }

        private void FillНеПервыйСтолбецStyle(ICellStyle style, ТипСтрокиУпрощенногоОтчета типСтроки, ТипСтолбцаУпрощенногоОтчета? format)
        {
            if (типСтроки == ТипСтрокиУпрощенногоОтчета.Группа || типСтроки == ТипСтрокиУпрощенногоОтчета.Итоги)
            {
                var font = _workbook.CreateFont();
                font.IsBold = true;
                style.SetFont(font);
            }

            style.BorderBottom = global::NPOI.SS.UserModel.BorderStyle.Thin;
            style.BorderLeft = global::NPOI.SS.UserModel.BorderStyle.Thin;
            style.BorderRight = global::NPOI.SS.UserModel.BorderStyle.Thin;
            style.BorderTop = global::NPOI.SS.UserModel.BorderStyle.Thin;


            if (format == ТипСтолбцаУпрощенногоОтчета.ShortDate)
                style.DataFormat = _dateFormatIndex;
        }

        /// <summary>
        /// AutoSizeColumn является медленным вызовом, поэтому включаем этот режим для заголовка только,
        /// т.к. для заголовка наиболее вероятно полезно совпадение ширины колонок с содержимым
        /// </summary>
        private void AutoSizeColumns(ЗаголовокУпрощенногоОтчета header)
        {
            // Only columns the header marks for autosize are measured; the others keep the default
            // width.
            for (int n = 0; n < header.ColumnCount; n++)
                if (header.GetAutosize(n))
                    this._currentSheet.AutoSizeColumn(n);
        }

        private void CreateЗаголовок(ЗаголовокУпрощенногоОтчета header)
        {
            IRow row0 = _currentSheet.CreateRow(0);

            for (int i = 0; i < header.ColumnCount; i++)
            {
                object val = header[i];
                if(val != null)
                   this.AddCell(row0, i, _заголовокCellStyle, val);
            }
        }

        private void AddCell(IRow row, int columnIndex, ICellStyle cellStyle, object val)
        {
            TokenParsedType type = TokenParser.GetTokenType(val);
            // Values classified as Blank or NoTokens create no cell, so the row has a gap there
            // with no border either.
            if (type == TokenParsedType.Blank || type == TokenParsedType.NoTokens)
                return;

            var cell = row.CreateCell(columnIndex);
            cell.CellStyle = cellStyle;
            SetCellValue(cell, val, type);
        }

        private void SetCellValue(ICell cell, object o, TokenParsedType typ)
        {
            switch (typ)
            {
                case TokenParsedType.Numeric:
                    cell.SetCellValue(Convert.ToDouble(o));
                    break;

                case TokenParsedType.String:
                    cell.SetCellValue(Convert.ToString(o));
                    break;

                case TokenParsedType.DateTime:
                    cell.SetCellValue(Convert.ToDateTime(o));
                    // The check reads the data format set on the style earlier; a DateTime value
                    // only passes in a ShortDate column, otherwise generation stops with this
                    // exception.
                    if (!DateUtil.IsCellDateFormatted(cell))
                        throw new InvalidOperationException("Format cell as date first");
                    break;

                case TokenParsedType.Boolean:
                    cell.SetCellValue(Convert.ToBoolean(o));
                    break;

                case TokenParsedType.NoTokens:
                case TokenParsedType.Blank:
                    cell.SetBlank();
                    break;
            }

        }
    }

    public class УпрощенныйОтчетNpoiGenerator: Domain.SimpleGenerator.IУпрощенныйОтчетGenerator
    {
        public void Generate(string outputFilePath, УпрощенныйОтчет отчет)
        {
            // FileMode.Create empties an existing file first; if the engine throws, nothing is
            // written and the file is left empty.
            using (var fs = new System.IO.FileStream(outputFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Read))
            {
                var workbook = new global::NPOI.XSSF.UserModel.XSSFWorkbook();

                var engine = new УпрощенныйОтчетEngine(отчет, workbook);
                engine.Generate();


                // The workbook is built wholly in memory and written to the stream only here,
                // after every sheet is done.
                workbook.Write(fs, false);
            }
        }
    }
}
