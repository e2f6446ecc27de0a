// Stands in for CSharpJExcel: one sheet of a readable or writable workbook, kept in an NPOI sheet. Cells are
// handed out as value objects and written back by addCell; rows and columns are inserted and removed with
// cells, sizes, merges and formula references moving along.
using System;
using System.Collections.Generic;
using System.Linq;
using CSharpJExcel.Jxl.Biff;
using CSharpJExcel.Jxl.Format;
using CSharpJExcel.Jxl.Write;
using CSharpJExcel.Jxl.Write.Biff;
using NPOI.SS;
using NPOI.SS.Formula;
using NPOI.SS.UserModel;
using CellValue = CSharpJExcel.Jxl.Write.Biff.CellValue;
using NPOI.SS.Util;

namespace CSharpJExcel.Jxl
{
    internal sealed class SheetImpl : WritableSheet
    {
        internal readonly Book Book;
        internal readonly ISheet Npoi;
        internal string Name;
        private readonly HashSet<int> _autosize = new HashSet<int>();

        internal SheetImpl(Book book, ISheet npoi)
        {
            Book = book;
            Npoi = npoi;
            Name = npoi.SheetName;
        }

        public string getName() => Name;

        public void setName(string name)
        {
            Name = name;
            if (Npoi.SheetName != name && Book.CanUseName(name, this))
                Book.Npoi.SetSheetName(Book.IndexOf(this), name);
        }

        public int getRows() => Npoi.PhysicalNumberOfRows == 0 ? 0 : Npoi.LastRowNum + 1;

        public int getColumns()
        {
            int columns = 0;
            foreach (IRow row in Npoi)
                columns = Math.Max(columns, (int)row.LastCellNum);
            return columns;
        }

        private IEnumerable<IRow> Rows() => Npoi.Cast<IRow>().ToList();

        public Cell getCell(int column, int row) => getWritableCell(column, row);

        public WritableCell getWritableCell(int column, int row)
        {
            ICell cell = null;
            if (column >= 0 && row >= 0)
                cell = Npoi.GetRow(row)?.GetCell(column);
            return Wrap(cell, column, row);
        }

        public Cell[] getRow(int row)
        {
            var npoiRow = row >= 0 ? Npoi.GetRow(row) : null;
            if (npoiRow == null || npoiRow.LastCellNum <= 0)
                return new Cell[0];
            var cells = new Cell[npoiRow.LastCellNum];
            for (int column = 0; column < cells.Length; column++)
                cells[column] = Wrap(npoiRow.GetCell(column), column, row);
            return cells;
        }

        public Cell[] getColumn(int column)
        {
            int last = -1;
            foreach (IRow row in Npoi)
                if (row.GetCell(column) != null)
                    last = Math.Max(last, row.RowNum);
            var cells = new Cell[last + 1];
            for (int row = 0; row <= last; row++)
                cells[row] = getCell(column, row);
            return cells;
        }

        public Range[] getMergedCells()
        {
            var ranges = new Range[Npoi.NumMergedRegions];
            for (int i = 0; i < ranges.Length; i++)
            {
                var region = Npoi.GetMergedRegion(i);
                ranges[i] = new RangeImpl(getCell(region.FirstColumn, region.FirstRow), getCell(region.LastColumn, region.LastRow));
            }
            return ranges;
        }

        /// <summary>The value object for an NPOI cell (an empty cell when there is none).</summary>
        internal CellValue Wrap(ICell cell, int column, int row)
        {
            CellValue value;
            if (cell == null)
            {
                value = new EmptyCell(column, row);
            }
            else
            {
                var format = new WritableCellFormat(cell.CellStyle, Book.Npoi);
                switch (cell.CellType)
                {
                    case CellType.String:
                        value = new Label(column, row, cell.StringCellValue, format);
                        break;
                    case CellType.Numeric:
                        if (IsDate(cell))
                            value = new ExcelDateTime(column, row, cell.DateCellValue ?? DateTime.MinValue, format);
                        else
                            value = new Number(column, row, cell.NumericCellValue, format);
                        break;
                    case CellType.Boolean:
                        value = new BooleanCell(column, row, cell.BooleanCellValue, format);
                        break;
                    case CellType.Error:
                        value = new ErrorCell(column, row, cell.ErrorCellValue, format);
                        break;
                    case CellType.Formula:
                        value = new ReadFormulaRecord(column, row, FormulaText(cell), CachedResult(cell), format);
                        break;
                    default:
                        value = new Blank(column, row, format);
                        break;
                }
            }
            value.Sheet = this;
            return value;
        }

        private static bool IsDate(ICell cell)
        {
            try
            {
                return DateUtil.IsCellDateFormatted(cell);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string FormulaText(ICell cell)
        {
            try
            {
                return cell.CellFormula;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private static string CachedResult(ICell cell)
        {
            switch (cell.CachedFormulaResultType)
            {
                case CellType.Numeric:
                    return Book.Display(cell.NumericCellValue, cell.CellStyle.DataFormat, cell.CellStyle.GetDataFormatString());
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue ? "TRUE" : "FALSE";
                case CellType.Error:
                    return FormulaError.ForInt(cell.ErrorCellValue).String;
                default:
                    return string.Empty;
            }
        }

        public void addCell(WritableCell cell)
        {
            var value = cell as CellValue ?? throw new ArgumentException("Not a cell of this library.", nameof(cell));
            int column = value.getColumn(), row = value.getRow();
            var npoiRow = Npoi.GetRow(row);
            var existing = npoiRow?.GetCell(column);
            if (existing != null)
                npoiRow.RemoveCell(existing);
            value.Sheet = this;
            if (value is EmptyCell)
                return;

            if (npoiRow == null)
                npoiRow = Npoi.CreateRow(row);
            var npoiCell = npoiRow.CreateCell(column);
            npoiCell.CellStyle = StyleFor(value);
            value.WriteValue(npoiCell, this);
        }

        private ICellStyle StyleFor(CellValue value)
        {
            var format = value.getCellFormat();
            if (format != null)
                return Book.ResolveStyle(format as WritableCellFormat ?? new WritableCellFormat(format));
            if (value is ExcelDateTime)
                return Book.ResolveStyle(new WritableCellFormat(DateFormats.DEFAULT));
            return Book.DefaultStyle;
        }

        public Range mergeCells(int column1, int row1, int column2, int row2)
        {
            int firstColumn = Math.Min(column1, column2), lastColumn = Math.Max(column1, column2);
            int firstRow = Math.Min(row1, row2), lastRow = Math.Max(row1, row2);
            if (firstColumn != lastColumn || firstRow != lastRow)
            {
                try
                {
                    Npoi.AddMergedRegion(new CellRangeAddress(firstRow, lastRow, firstColumn, lastColumn));
                }
                catch (Exception)
                {
                    // An area overlapping one already merged is left unmerged.
                }
            }
            return new RangeImpl(getCell(firstColumn, firstRow), getCell(lastColumn, lastRow));
        }

        private List<CellRangeAddress> TakeMerges()
        {
            var merges = new List<CellRangeAddress>();
            for (int i = 0; i < Npoi.NumMergedRegions; i++)
                merges.Add(Npoi.GetMergedRegion(i));
            for (int i = Npoi.NumMergedRegions - 1; i >= 0; i--)
                Npoi.RemoveMergedRegion(i);
            return merges;
        }

        private void PutMerges(IEnumerable<CellRangeAddress> merges)
        {
            foreach (var region in merges)
                if (region.FirstRow <= region.LastRow && region.FirstColumn <= region.LastColumn
                    && (region.FirstRow != region.LastRow || region.FirstColumn != region.LastColumn))
                    mergeCells(region.FirstColumn, region.FirstRow, region.LastColumn, region.LastRow);
        }

        /// <summary>Moves the row and those below it down by one; references and merges move along.</summary>
        public void insertRow(int row)
        {
            if (row < 0 || row >= getRows())
                return;
            var merges = TakeMerges();
            Npoi.ShiftRows(row, Npoi.LastRowNum, 1, true, true);
            foreach (var region in merges)
            {
                if (region.FirstRow >= row)
                {
                    region.FirstRow++;
                    region.LastRow++;
                }
                else if (region.LastRow >= row)
                {
                    region.LastRow++;
                }
            }
            PutMerges(merges);
        }

        /// <summary>Deletes the row and moves those below it up by one; references to it become #REF!.</summary>
        public void removeRow(int row)
        {
            if (row < 0 || row >= getRows())
                return;
            var merges = TakeMerges();
            int last = Npoi.LastRowNum;
            var npoiRow = Npoi.GetRow(row);
            if (npoiRow != null)
                Npoi.RemoveRow(npoiRow);
            if (row < last)
            {
                Npoi.ShiftRows(row + 1, last, -1, true, true);
                var vacated = Npoi.GetRow(last);
                if (vacated != null)
                    Npoi.RemoveRow(vacated);
            }
            var kept = new List<CellRangeAddress>();
            foreach (var region in merges)
            {
                if (region.FirstRow == row && region.LastRow == row)
                    continue;
                if (region.FirstRow > row)
                {
                    region.FirstRow--;
                    region.LastRow--;
                }
                else if (region.LastRow >= row)
                {
                    region.LastRow--;
                }
                kept.Add(region);
            }
            PutMerges(kept);
        }

        /// <summary>
        /// Moves a cell within its row; an .xlsx row (which has no MoveCell in NPOI) gets a copy of the cell at the new
        /// column and loses the old one.
        /// </summary>
        private static void MoveCell(IRow row, ICell cell, int newColumn)
        {
            if (!(row is NPOI.XSSF.UserModel.XSSFRow))
            {
                row.MoveCell(cell, newColumn);
                return;
            }
            var existing = row.GetCell(newColumn);
            if (existing != null)
                row.RemoveCell(existing);
            row.CopyCell(cell.ColumnIndex, newColumn);
            row.RemoveCell(cell);
        }

        /// <summary>Moves the column and those right of it one to the right.</summary>
        public void insertColumn(int column)
        {
            // Only a negative column is refused here, so a column at or right of the last one
            // still resets that column's width and shifts autosize entries, formula references and
            // merges from it rightward, whereas JExcel's insertColumn also returns without change
            // when the column is not below the sheet's column count.
            if (column < 0)
                return;
            int lastColumn = getColumns() - 1;
            var merges = TakeMerges();
            foreach (var row in Rows())
                for (int c = row.LastCellNum - 1; c >= column; c--)
                {
                    var cell = row.GetCell(c);
                    if (cell != null)
                        MoveCell(row, cell, c + 1);
                }
            for (int c = lastColumn; c >= column; c--)
                CopyColumnSize(c, c + 1);
            Npoi.SetColumnWidth(column, Npoi.DefaultColumnWidth * 256);
            Npoi.SetColumnHidden(column, false);
            MoveAutosize(column, 1);
            ShiftColumnReferences(column, Book.MaxColumn - 1, 1);
            foreach (var region in merges)
            {
                if (region.FirstColumn >= column)
                {
                    region.FirstColumn++;
                    region.LastColumn++;
                }
                else if (region.LastColumn >= column)
                {
                    region.LastColumn++;
                }
            }
            PutMerges(merges);
        }

        /// <summary>Deletes the column and moves those right of it one to the left; references to it become #REF!.</summary>
        public void removeColumn(int column)
        {
            // As in insertColumn, only a negative column is refused, so removing a column at or
            // past the last one still shifts sizes, autosize entries, references and merges left,
            // while JExcel's removeColumn returns without change for a column not below the
            // sheet's column count.
            if (column < 0)
                return;
            int lastColumn = getColumns() - 1;
            var merges = TakeMerges();
            foreach (var row in Rows())
            {
                var removed = row.GetCell(column);
                if (removed != null)
                    row.RemoveCell(removed);
                int end = row.LastCellNum;
                for (int c = column + 1; c < end; c++)
                {
                    var cell = row.GetCell(c);
                    if (cell != null)
                        MoveCell(row, cell, c - 1);
                }
            }
            for (int c = column; c <= lastColumn; c++)
                CopyColumnSize(c + 1, c);
            _autosize.Remove(column);
            MoveAutosize(column + 1, -1);
            ShiftColumnReferences(column + 1, Book.MaxColumn, -1);
            var kept = new List<CellRangeAddress>();
            foreach (var region in merges)
            {
                if (region.FirstColumn == column && region.LastColumn == column)
                    continue;
                if (region.FirstColumn > column)
                {
                    region.FirstColumn--;
                    region.LastColumn--;
                }
                else if (region.LastColumn >= column)
                {
                    region.LastColumn--;
                }
                kept.Add(region);
            }
            PutMerges(kept);
        }

        private void CopyColumnSize(int from, int to)
        {
            Npoi.SetColumnWidth(to, Npoi.GetColumnWidth(from));
            Npoi.SetColumnHidden(to, Npoi.IsColumnHidden(from));
        }

        private void MoveAutosize(int fromColumn, int by)
        {
            var moved = _autosize.Where(c => c >= fromColumn).ToList();
            foreach (var c in moved)
                _autosize.Remove(c);
            foreach (var c in moved)
                _autosize.Add(c + by);
        }

        /// <summary>Moves references to columns first..last of this sheet by n, in the formulas of every sheet.</summary>
        private void ShiftColumnReferences(int first, int last, int n)
        {
            var shifter = FormulaShifter.CreateForColumnShift(Book.ExternSheetIndex(this), Npoi.SheetName, first, last, n,
                Book.IsXls ? SpreadsheetVersion.EXCEL97 : SpreadsheetVersion.EXCEL2007);
            foreach (var sheet in Book.Sheets)
            {
                int sheetIndex = Book.IndexOf(sheet);
                int externIndex = Book.ExternSheetIndex(sheet);
                foreach (IRow row in sheet.Npoi)
                    foreach (var cell in row.Cells)
                    {
                        if (cell.CellType != CellType.Formula || cell.IsPartOfArrayFormulaGroup)
                            continue;
                        try
                        {
                            var ptgs = Book.Parse(cell.CellFormula, sheetIndex);
                            if (shifter.AdjustFormula(ptgs, externIndex))
                                cell.SetCellFormula(Book.Render(ptgs));
                        }
                        catch (Exception)
                        {
                            // A formula NPOI can't parse keeps its references.
                        }
                    }
            }
        }

        public CellView getColumnView(int column)
        {
            return new CellView
            {
                Size = (int)Npoi.GetColumnWidth(column),
                Hidden = Npoi.IsColumnHidden(column),
                Autosize = _autosize.Contains(column)
            };
        }

        public void setColumnView(int column, CellView view)
        {
            if (view.Autosize)
                _autosize.Add(column);
            else
                _autosize.Remove(column);
            if (view.Size >= 0)
                Npoi.SetColumnWidth(column, Math.Min(view.Size, 255 * 256));
            Npoi.SetColumnHidden(column, view.Hidden);
        }

        public void setColumnView(int column, int width)
        {
            _autosize.Remove(column);
            Npoi.SetColumnWidth(column, Math.Max(0, Math.Min(width, 255)) * 256);
        }

        public CellView getRowView(int row)
        {
            var npoiRow = Npoi.GetRow(row);
            return new CellView
            {
                Size = npoiRow == null || !HasCustomHeight(npoiRow) ? -1 : npoiRow.Height,
                Hidden = npoiRow != null && npoiRow.ZeroHeight
            };
        }

        private bool HasCustomHeight(IRow row)
        {
            if (row is NPOI.HSSF.UserModel.HSSFRow hssf)
                return hssf.RowRecord.BadFontHeight;
            return row.Height != Npoi.DefaultRowHeight;
        }

        public void setRowView(int row, CellView view)
        {
            var npoiRow = Npoi.GetRow(row) ?? Npoi.CreateRow(row);
            npoiRow.Height = (short)(view.Size >= 0 ? view.Size : -1);
            npoiRow.ZeroHeight = view.Hidden;
        }

        internal void CopyViewsFrom(SheetImpl other)
        {
            foreach (var column in other._autosize)
                _autosize.Add(column);
        }

        /// <summary>Sets each autosized column to the width of its longest shown text.</summary>
        internal void ApplyAutosize()
        {
            foreach (var column in _autosize)
            {
                double widest = 0;
                foreach (IRow row in Npoi)
                {
                    var cell = row.GetCell(column);
                    if (cell == null || InWideMerge(cell))
                        continue;
                    var text = Wrap(cell, column, row.RowNum).getContents() ?? string.Empty;
                    int longest = text.Split('\n').Max(line => line.TrimEnd('\r').Length);
                    var font = cell.CellStyle.GetFont(Book.Npoi);
                    double scale = font.FontHeightInPoints / 10.0 * (font.IsBold ? 1.1 : 1.0);
                    widest = Math.Max(widest, longest * scale);
                }
                if (widest > 0)
                    Npoi.SetColumnWidth(column, (int)Math.Min(255 * 256, (widest + 1.5) * 256));
            }
        }

        private bool InWideMerge(ICell cell)
        {
            for (int i = 0; i < Npoi.NumMergedRegions; i++)
            {
                var region = Npoi.GetMergedRegion(i);
                if (region.FirstColumn != region.LastColumn && region.IsInRange(cell.RowIndex, cell.ColumnIndex))
                    return true;
            }
            return false;
        }
    }

    internal sealed class RangeImpl : Range
    {
        private readonly Cell _topLeft, _bottomRight;

        internal RangeImpl(Cell topLeft, Cell bottomRight)
        {
            _topLeft = topLeft;
            _bottomRight = bottomRight;
        }

        public Cell getTopLeft() => _topLeft;

        public Cell getBottomRight() => _bottomRight;
    }
}
