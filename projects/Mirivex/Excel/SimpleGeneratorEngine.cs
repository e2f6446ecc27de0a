/*
 * Fills one CSharpJExcel sheet from a ЛистУпрощенногоОтчета. The header, when present, goes to row
 * 0 and the lines follow beneath it, after which each header column gets its autosize flag. Every
 * cell value passes through TokenParser, whose result type chooses the cell class written, while
 * the cell format comes from the line's ТипСтроки and the header's column type. A new format
 * object is built for each cell.
 */
using System;
using CSharpJExcel.Jxl;
using CSharpJExcel.Jxl.Format;
using CSharpJExcel.Jxl.Write;
using Mirivex.Excel.Domain.Common;
using WritableCell = CSharpJExcel.Jxl.Write.WritableCell;

namespace Mirivex.Excel
{
    class SimpleGeneratorEngine
    {
        /// <summary>
        /// One parser shared by every cell this engine instance writes.
        /// </summary>
        readonly TokenParser valueParser = new TokenParser();

        public void MakeAllDirtyWork(WritableSheet sheet, ЛистУпрощенногоОтчета лист)
        {
            // Row shift for the lines: 1 when a header takes row 0, otherwise 0.
            var headerOffset = 0;

            var заголовок = лист.Header;
            if (заголовок != null)
            {
                ВывестиЗаголовок(заголовок, sheet);
                headerOffset = 1;
            }

            ВывестиСтроки(лист, sheet, headerOffset);

            // Column views are adjusted only after all cells are written, and only when a header
            // exists, since the autosize flags live on the header.
            if (заголовок != null)
                ОтформатироватьСтолбцы(sheet, лист.Header);
        }

        private void ОтформатироватьСтолбцы(WritableSheet sheet, ЗаголовокУпрощенногоОтчета заголовок)
        {
            for (var col = 0; col < заголовок.ColumnCount; col++)
            {
                // The view is read, its autosize flag is changed, and it is written back, so the
                // rest of the view stays as read.
                var columnView = sheet.getColumnView(col);

                columnView.setAutosize(заголовок.GetAutosize(col));

                sheet.setColumnView(col, columnView);
            }           
        }

        private void ВывестиЗаголовок(ЗаголовокУпрощенногоОтчета заголовок, WritableSheet sheet)
        {
            int row = 0;

            for (int col = 0; col < заголовок.ColumnCount; col++)
            {
                // Header cells get the normal style with medium borders on every side.
                var cellFormat = GetФорматЗаголовка();
                InsertCell(sheet, row, col, ТипСтрокиУпрощенногоОтчета.Обычный, заголовок[col], cellFormat);
            }
        }

        private void ВывестиСтроки(ЛистУпрощенногоОтчета лист, WritableSheet sheet, int headerOffset)
        {
            var заголовок = лист.Header;

            // Column formats come from the header; without one every column takes the plain Custom format.
            for (var i = 0; i < лист.Lines.Count; i++)
            {
                var строка = лист.Lines[i];

                // Column 0 is written separately so it can take the line's Отступ as indentation;
                // a line with no columns writes nothing.
                if (строка.ColumnCount > 0)
                {
                    var cellFormat = GetФорматПервойКолонкиСтрок(строка.ТипСтроки, заголовок != null ? заголовок.GetFormat(0) : ТипСтолбцаУпрощенногоОтчета.Custom, строка.Отступ);
                    // Example: with a header, Lines[2] is written to sheet row 3.
                    InsertCell(sheet, i + headerOffset, 0, строка.ТипСтроки, строка[0], cellFormat);
                }

                for (var col = 1; col < строка.ColumnCount; col++)
                {
                    var cellFormat = GetФорматСтрок(строка.ТипСтроки, заголовок != null ? заголовок.GetFormat(col) : ТипСтолбцаУпрощенногоОтчета.Custom);
                    InsertCell(sheet, i + headerOffset, col, строка.ТипСтроки, строка[col], cellFormat);
                }
            }            
        }

        /// <summary>
        /// Custom gives the normal style and ShortDate the default date format on any line. Other
        /// column types get a number format only on Обычный and Итоги lines, and the normal style
        /// on the rest. Итоги and Группа lines are then made bold, and every cell gets thin
        /// borders. Example: Integer on a Группа line gives bold normal style, not an integer
        /// format.
        /// </summary>
        private WritableCellFormat GetФорматСтрок(ТипСтрокиУпрощенногоОтчета типСтроки, ТипСтолбцаУпрощенногоОтчета формат)
        {
            WritableCellFormat cellFormat;

            if (формат == ТипСтолбцаУпрощенногоОтчета.Custom)            
                cellFormat = new WritableCellFormat(WritableWorkbook.NORMAL_STYLE);            
            else if (формат == ТипСтолбцаУпрощенногоОтчета.ShortDate)
                cellFormat = new WritableCellFormat(DateFormats.DEFAULT);            
            else if (типСтроки == ТипСтрокиУпрощенногоОтчета.Обычный || 
                       типСтроки == ТипСтрокиУпрощенногоОтчета.Итоги)
            {
                CSharpJExcel.Jxl.Biff.DisplayFormat displayFormat = null;
                switch (формат)
                {                    
                    case ТипСтолбцаУпрощенногоОтчета.Integer:
                        displayFormat = NumberFormats.INTEGER;
                        break;                    
                    case ТипСтолбцаУпрощенногоОтчета.SpaceSeparatedDecimal2:
                        displayFormat = NumberFormats.THOUSANDS_FLOAT;
                        break;
                    // On Обычный and Итоги lines only Integer and SpaceSeparatedDecimal2 map to a
                    // number format; any other column type throws ArgumentOutOfRangeException.
                    default:
                        throw new ArgumentOutOfRangeException("unsupported format");
                }

                cellFormat = new WritableCellFormat(displayFormat);                
            }
            else
                cellFormat = new WritableCellFormat(WritableWorkbook.NORMAL_STYLE);

            if (типСтроки == ТипСтрокиУпрощенногоОтчета.Итоги || 
                типСтроки == ТипСтрокиУпрощенногоОтчета.Группа)
            {
                // A new font is built from the format's current font, and only its weight is set
                // to bold.
                var boldFont = new WritableFont(cellFormat.getFont());
                boldFont.setBoldStyle(WritableFont.BOLD.value);
                cellFormat.setFont(boldFont);
            }

            cellFormat.setBorder(Border.ALL, BorderLineStyle.THIN);
            return cellFormat;
        }

        private WritableCellFormat GetФорматПервойКолонкиСтрок(
            ТипСтрокиУпрощенногоОтчета типСтроки, 
            ТипСтолбцаУпрощенногоОтчета формат, int отступ)
        {
            // Example: Отступ 2 on a Группа line gives a bold, thin-bordered cell indented by 2.
            var cellFormat = GetФорматСтрок(типСтроки, формат);
            cellFormat.setIndentation(отступ);

            return cellFormat;
        }

        private WritableCellFormat GetФорматЗаголовка()
        {
            var cellFormat = new WritableCellFormat(WritableWorkbook.NORMAL_STYLE);
            cellFormat.setBorder(Border.ALL, BorderLineStyle.MEDIUM);

            return cellFormat;
        }

        private void InsertCell(WritableSheet sheet, int row, int col, 
            ТипСтрокиУпрощенногоОтчета типСтроки, object value, CellFormat format)
        {
            // The parsed type, not the column type, picks the cell class; a NoTokens result leaves
            // the cell absent, unlike Blank.
            var tokenParsedResult = valueParser.Parse(value);

            switch (tokenParsedResult.Type)
            {
                case TokenParsedType.NoTokens:
                    // Skip empty column, moving to next one.
                    break;
                case TokenParsedType.Blank:
                    sheet.addCell(new Blank(col, row, format));
                    break;
                case TokenParsedType.Numeric:
                    sheet.addCell(new Number(col, row, Convert.ToDouble(tokenParsedResult.Value), format));
                    break;
                case TokenParsedType.DateTime:
                    var dateTime = (DateTime)tokenParsedResult.Value;
                    // SpecifyKind only relabels the value as UTC; its clock time is not shifted.
                    dateTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);
                    sheet.addCell(new ExcelDateTime(col, row, dateTime, format));                    
                    break;
                // Formula results are written as text labels, the same as strings.
                case TokenParsedType.Formula:                    
                case TokenParsedType.String:
                    sheet.addCell(new Label(col, row, Convert.ToString(tokenParsedResult.Value), format));
                    break;
                case TokenParsedType.Boolean:
                    // Booleans become text labels through BooleanConverter, not Excel boolean
                    // cells.
                    sheet.addCell(new Label(col, row, BooleanConverter.ToString((bool)tokenParsedResult.Value), format));
                    break;
                default:
                    // Any parsed type not listed above throws an exception that names the type.
                    throw new Exception($"unsupported datasource content type {tokenParsedResult.Type}");
            }
        }
    }    
}
