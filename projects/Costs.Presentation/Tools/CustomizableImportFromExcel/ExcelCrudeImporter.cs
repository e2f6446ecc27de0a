using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.SS.UserModel;

namespace Costs.Tools.CustomizableImportFromExcel
{
    /// <summary>
    /// Reads the first sheet of an .xls or .xlsx file as it stands: one record per non-blank row, one slot per column up
    /// to the widest row; cells come as string, double, DateTime (date-formatted numbers) or bool, formulas as their
    /// cached result. A file that is no spreadsheet gives a FormatException.
    /// </summary>
    public class ExcelCrudeImporter : IDisposable
    {
        private IWorkbook workbook;

        public RangeData GetData(string fileName)
        {
            try
            {
                using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    workbook = WorkbookFactory.Create(stream);
            }
            catch (IOException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new FormatException($"Файл {Path.GetFileName(fileName)} не является книгой Excel: {e.Message}", e);
            }

            if (workbook.NumberOfSheets == 0)
                return new RangeData(0);
            var sheet = workbook.GetSheetAt(0);
            var rows = new List<IRow>();
            for (var r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                var row = sheet.GetRow(r);
                if (row != null && row.Cells.Any(x => GetValue(x) != null))
                    rows.Add(row);
            }

            var width = rows.Count == 0 ? 0 : rows.Max(x => (int)x.LastCellNum);
            var data = new RangeData(width, rows.Count);
            foreach (var row in rows)
            {
                var record = data.AddRecord();
                foreach (var cell in row.Cells)
                    record[cell.ColumnIndex] = GetValue(cell);
            }
            return data;
        }

        private static object GetValue(ICell cell)
        {
            var type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.String:
                    var text = cell.StringCellValue;
                    return string.IsNullOrEmpty(text) ? null : text;
                case CellType.Numeric:
                    return DateUtil.IsCellDateFormatted(cell)
                        ? (object)DateUtil.GetJavaDate(cell.NumericCellValue)
                        : cell.NumericCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                default:
                    return null;
            }
        }

        public void Dispose()
        {
            workbook?.Close();
            workbook = null;
        }
    }
}
