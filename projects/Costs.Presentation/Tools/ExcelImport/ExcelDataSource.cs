namespace Costs.Tools.ExcelImport
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using CSharpJExcel.Jxl;

    /// <summary>
    /// Источник данных в формате Excel.
    /// </summary>
    public class ExcelDataSource : IImportDataSource
    {
        /// <summary>
        /// Порядок полей.
        /// </summary>
        private readonly IList<ImportMapperColumn> columns;

        /// <summary>
        /// Индекс строки до которой производится чтение.
        /// </summary>
        private readonly int endRow;

        /// <summary>
        /// Лист Excel.
        /// </summary>
        private readonly Sheet sheet;

        /// <summary>
        /// Индекс текущей строки.
        /// </summary>
        private int currentRow;

        /// <summary>
        /// Создает экземпляр <see cref="ExcelDataSource"/>.
        /// </summary>
        /// <param name="columns">Порядок полей.</param>
        /// <param name="xlsFile">Путь к файлу.</param>
        /// <param name="startRow">Индекс строки с которой начинается слит данных.</param>
        /// <param name="rowCount">Количество строк на обработку. Null -- до последней непустой строки.</param>
        /// <param name="sheetName">Лист из которого будут считываться данные. Если имя листа не указано берется первый.</param>
        public ExcelDataSource(IList<ImportMapperColumn> columns, string xlsFile, int startRow, int? rowCount, string sheetName = null)
        {
            this.columns = columns;
            // startRow is 1-based from the caller and converted here to a 0-based sheet index.
            startRow--;
            var workbook = Workbook.getWorkbook(File.Open(xlsFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));

            if (string.IsNullOrEmpty(sheetName))
            {
                this.sheet = workbook.getSheet(0);
            }
            else
            {
                this.sheet = workbook.getSheet(sheetName);
            }

            if (rowCount == null)
            {
                // With no count the end is bounded only by the sheet size, applied below. MaxValue
                // - 1 keeps the comparison and the later row increment from overflowing.
                this.endRow = int.MaxValue - 1;
            }
            else
            {
                // For example, startRow 3 and rowCount 5 become indexes 2 through 6, which is five
                // rows.
                this.endRow = startRow + rowCount.Value - 1;
            }

            // The end is clamped to the last physical row, so a count past the sheet end is
            // harmless.
            this.endRow = Math.Min(this.endRow, this.sheet.getRows() - 1);

            this.currentRow = startRow;
        }

        /// <summary>
        /// Возвращает набор данных следующей строки.
        /// </summary>
        public ImportRow NextRow()
        {
            if (this.currentRow > this.endRow)
            {
                return null;
            }

            var emptyRow = true;
            // The reported number converts back to 1-based to match what the user sees in the
            // sheet.
            var row = new ImportRow(this.currentRow + 1);
            var excelRow = this.sheet.getRow(this.currentRow);

            foreach (var col in this.columns)
            {
                string rawValue = null;

                // если полей меньше, чем колонок
                if (excelRow.Length >= col.Index)
                {
                    // col.Index is 1-based. A column whose Index is still -1 or 0 does not pass
                    // this check safely, so every mapped column must be set through SetColumn.
                    rawValue = excelRow[col.Index - 1].getContents();
                }

                if (!string.IsNullOrWhiteSpace(rawValue))
                {
                    emptyRow = false;
                }
                else
                {
                    // задано '  '
                    rawValue = null;
                }

                row.Add(col.Name, rawValue);
            }

            // The cursor advances even for empty rows, which lets the loader skip over them.
            this.currentRow++;

            if (emptyRow)
            {
                return null;
            }

            return row;
        }
    }
}
