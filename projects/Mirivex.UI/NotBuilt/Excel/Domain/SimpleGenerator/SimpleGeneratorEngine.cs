/*
 * Fills one worksheet from one sheet of a simplified report. An optional header goes to row 0 with
 * medium borders. Data lines follow it, shifted down by one when a header exists, and the columns
 * are then autosized from the header's settings. Each data cell's format comes from the line type
 * and the header's column type, and InsertCell uses TokenParser to turn each value into the
 * matching jxl cell kind.
 */
using System;
using Mirivex.Excel.Domain.Common;
using CSharpJExcel.Jxl.Biff;
using CSharpJExcel.Jxl.Format;
using CSharpJExcel.Jxl.Write;

namespace Mirivex.Excel.Domain.SimpleGenerator
{
    internal class SimpleGeneratorEngine
    {
        /// <summary>
        /// One parser per engine; the runner creates a fresh engine for each sheet.
        /// </summary>
        readonly TokenParser valueParser = new TokenParser();

        public void MakeAllDirtyWork(WritableSheet sheet, ЛистУпрощенногоОтчета лист)
        {
            int headerOffset = 0;
            var заголовок = лист.Header;
            if (заголовок != null)
            {
                ВывестиЗаголовок(заголовок, sheet);
                headerOffset = 1;
            }
            // Data rows read column formats from the header. A sheet with lines but no header
            // uses the string format for every column.
            ВывестиСтроки(лист, sheet, headerOffset);
            if (заголовок!=null)
                ОтформатироватьСтолбцы(sheet, лист.Header);
        }

        private void ОтформатироватьСтолбцы(WritableSheet sheet, ЗаголовокУпрощенногоОтчета заголовок)
        {
            // Only the header's ColumnCount columns are autosized; columns beyond that keep their
            // current views.
            for (int i = 0; i < ((СтрокаУпрощенногоОтчета)заголовок).ColumnCount; i++)
            {
                var cellView = sheet.getColumnView(i);
                cellView.setAutosize(заголовок.GetAutosize(i));
                sheet.setColumnView(i, cellView);
            }
        }

        private void ВывестиЗаголовок(ЗаголовокУпрощенногоОтчета заголовок, WritableSheet sheet)
        {
            for (int i = 0; i < ((СтрокаУпрощенногоОтчета)заголовок).ColumnCount; i++)
            {
                var formatCellCell = GetФорматЗаголовка();
                // Header cells are inserted with the Данные row type and the plain format with
                // medium borders, not the bold Заголовок format.
                InsertCell(sheet, 0, i, ТипСтрокиУпрощенногоОтчета.Данные, ((СтрокаУпрощенногоОтчета)заголовок)[i], formatCellCell);
            }
        }

        private void ВывестиСтроки(ЛистУпрощенногоОтчета лист, WritableSheet sheet, int headerOffset)
        {
            var заголовок = лист.Header;
            for (int j = 0; j < лист.Lines.Count; j++)
            {
                var line = лист.Lines[j];
                // первая колонка хранит разные данные, т.е. она индивидуальна
                if (line.ColumnCount > 0)
                {
                    var formatCellCell = GetФорматПервойКолонкиСтрок(line.ТипСтроки, заголовок != null ? заголовок.GetFormat(0) : ТипСтолбцаУпрощенногоОтчета.Строка, line.Отступ);
                    InsertCell(sheet, j + headerOffset, 0, line.ТипСтроки, line[0], formatCellCell);
                }
                // Starts at 1 because column 0 was written above.
                for (int i = 1; i < line.ColumnCount; i++)
                {
                    var formatCellCell = GetФорматСтрок(line.ТипСтроки, заголовок != null ? заголовок.GetFormat(i) : ТипСтолбцаУпрощенногоОтчета.Строка);
                    InsertCell(sheet, j + headerOffset, i, line.ТипСтроки, line[i], formatCellCell);
                }
            }
        }

        /// <summary>
        /// Builds a fresh format for each cell. The column type is checked first: Строка and Дата
        /// decide the format for every row type. Целое and Сумма get number formats only on Данные
        /// and Заголовок rows, other row types fall back to the plain format, and any other column
        /// type on those rows throws. Example: a Сумма cell on a Главы row gets the plain format
        /// and is then made bold.
        /// </summary>
        private WritableCellFormat GetФорматСтрок(ТипСтрокиУпрощенногоОтчета типСтроки, ТипСтолбцаУпрощенногоОтчета формат)
        {
            WritableCellFormat formatCellCell;
            if (формат == ТипСтолбцаУпрощенногоОтчета.Строка)
            {
                formatCellCell = new WritableCellFormat(WritableWorkbook.NORMAL_STYLE);
            }
            else if (формат == ТипСтолбцаУпрощенногоОтчета.Дата)
            {
                formatCellCell = new WritableCellFormat(DateFormats.DEFAULT);
            }
            else if (типСтроки == ТипСтрокиУпрощенногоОтчета.Данные || типСтроки == ТипСтрокиУпрощенногоОтчета.Заголовок)
            {
                DisplayFormat df = null;
                switch (формат)
                {
                    case ТипСтолбцаУпрощенногоОтчета.Целое:
                        df = NumberFormats.INTEGER;
                        break;
                    case ТипСтолбцаУпрощенногоОтчета.Сумма:
                        df = NumberFormats.THOUSANDS_FLOAT;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("unsupported format");
                }
                formatCellCell = new WritableCellFormat(df);
            }
            // по умолчанию - строковый формат
            else
                formatCellCell = new WritableCellFormat(WritableWorkbook.NORMAL_STYLE);
            // Заголовок and Главы rows are made bold by copying the format's font and setting the
            // bold weight on the copy.
            if (типСтроки == ТипСтрокиУпрощенногоОтчета.Заголовок || типСтроки == ТипСтрокиУпрощенногоОтчета.Главы)
            {
                var font = new WritableFont(formatCellCell.getFont());
                font.setBoldStyle(WritableFont.BOLD.value);
                formatCellCell.setFont(font);
            }
            // Every data cell, whatever its type, gets a thin border on all sides.
            formatCellCell.setBorder(CSharpJExcel.Jxl.Format.Border.ALL, CSharpJExcel.Jxl.Format.BorderLineStyle.THIN);
            return formatCellCell;
        }

        private WritableCellFormat GetФорматПервойКолонкиСтрок(ТипСтрокиУпрощенногоОтчета типСтроки, ТипСтолбцаУпрощенногоОтчета формат, int отступ)
        {
            var result = GetФорматСтрок(типСтроки, формат);
            // The indentation is the line's Отступ value and is applied only to column 0.
            result.setIndentation(отступ);
            return result;
        }

        private WritableCellFormat GetФорматЗаголовка()
        {
            WritableCellFormat formatCellCell;
            formatCellCell = new WritableCellFormat(WritableWorkbook.NORMAL_STYLE);
            formatCellCell.setBorder(CSharpJExcel.Jxl.Format.Border.ALL, CSharpJExcel.Jxl.Format.BorderLineStyle.MEDIUM);
            return formatCellCell;
        }

        private void InsertCell(WritableSheet sheet, int row, int col, ТипСтрокиУпрощенногоОтчета типСтроки, object value, CellFormat format)
        {
            // The parsed token type, not the column format, decides which cell kind is written;
            // the format only styles it.
            var res = valueParser.Parse(value);
            switch (res.Type)
            {
                case TokenParsedType.Blank:
                    // jxl cell constructors take the column before the row, the reverse of this
                    // method's parameter order.
                    sheet.addCell(new Blank(col, row, format));
                    break;
                case TokenParsedType.Number:
                    sheet.addCell(new Number(col, row, Convert.ToDouble(res.Value), format));
                    break;
                case TokenParsedType.DateTime:
                    var date = (DateTime)res.Value;
                    // The date is marked as UTC without shifting its clock time before it goes
                    // into the jxl date cell.
                    date = DateTime.SpecifyKind(date, DateTimeKind.Utc);
                    sheet.addCell(new ExcelDateTime(col, row, date, format));
                    break;
                case TokenParsedType.String:
                case TokenParsedType.PredefinedConstant:
                    sheet.addCell(new Label(col, row, Convert.ToString(res.Value), format));
                    break;
                case TokenParsedType.Boolean:
                    sheet.addCell(new Label(col, row, BooleanConverter.ToString((bool)res.Value), format));
                    break;
                // Empty writes no cell, so that position gets neither a format nor a border,
                // unlike Blank.
                case TokenParsedType.Empty:
                    break;
                default:
                    throw new Exception(string.Format("unsupported datasource content type {0}", res.Type));
            }
        }
    }
}
