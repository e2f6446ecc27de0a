/*
 * Copies and shifts rows and columns of an NPOI sheet while keeping merged regions, row heights,
 * styles and picture anchors in step. The row and column shifts follow one pattern. First they
 * record the merges that touch the moving block, moving those that lie wholly inside it, and
 * capture row styles. Then they move the contents and clear every merge over the old and new
 * positions. Last they re-add the recorded merges and apply the captured styles. Row and column
 * removal are built as shifts toward the removed index. No state is kept between calls; every
 * method works on the sheet or rows it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq; 
using Mirivex.Clr;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Mirivex.Excel.NPOI
{
    class ExcelEngine
    {
        /// <summary>
        /// Copies rows startRow..endRow (inclusive) to begin at newStartIndex. Example: startRow 2,
        /// endRow 4, newStartIndex 10 gives a row offset of 8, so rows 2..4 land on 10..12 and a
        /// merge over rows 3..4 becomes 11..12.
        /// </summary>
        public void CopyRowsWithMergedCells(ISheet sheet, int startRow, int endRow, int newStartIndex)
        {
            // The row window is only the source rows, but the column window is every column.
            // Merges wholly inside come back moved by the offset, while merges that only straddle
            // the block come back unchanged.
            var mergedRanges = FindAndMoveMergedRanges(sheet, startRow, endRow, 0, int.MaxValue, newStartIndex - startRow, 0);
            // Row references and styles are captured before any target row is created.
            var rows = GetRows(sheet, startRow, endRow);
            var rowsStyles = GetRowsStyles(sheet, startRow, endRow);

            var rowsCount = endRow - startRow + 1;
            // Every merge touching the target rows is removed so the re-added ranges do not
            // overlap leftovers.
            RemoveMergedOnRegion(sheet, newStartIndex, newStartIndex + rowsCount - 1, 0, int.MaxValue);

            foreach (var mergedRange in mergedRanges)
            {
                // IsMerged skips ranges that still exist exactly, such as straddling ranges
                // returned unmoved that lay outside the cleared target.
                if (!IsMerged(sheet, mergedRange))
                    sheet.AddMergedRegion(mergedRange);
            }

            for (var rowIndex = 0; rowIndex < rowsCount; rowIndex++)
            {
                // A missing source row removes any row already at the target, leaving that
                // position empty.
                if (rows[startRow + rowIndex] == null)
                {
                    var oldRow = sheet.GetRow(newStartIndex + rowIndex);
                    if (oldRow != null)
                        sheet.RemoveRow(oldRow);
                    continue;
                }

                // The style lookup is reached only for non-null source rows, which are exactly the
                // rows GetRowsStyles recorded.
                CopyRowToCustom(rows[startRow + rowIndex], newStartIndex + rowIndex);

                var newRow = sheet.GetRow(newStartIndex + rowIndex);
                ApplyStyle(rowsStyles[startRow + rowIndex], newRow);
            }
        }

        /// <summary>
        /// Copies from caller-supplied rows and styles, such as those from GetRows and
        /// GetRowsStyles, with no merged-region handling. Every index from startRow to endRow must
        /// be a key in rows, and each non-null row needs a style entry, or the dictionary indexer
        /// throws.
        /// </summary>
        public void CopyRows(ISheet sheet, int startRow, int endRow, Dictionary<int, IRow> rows, Dictionary<int, RowStyle> rowsStyles, int newStartIndex)
        {
            var rowsCount = endRow - startRow + 1;
            for (var rowIndex = 0; rowIndex < rowsCount; rowIndex++)
            {
                if (rows[startRow + rowIndex] == null)
                {
                    // A null source row becomes an empty row created at the target.
                    sheet.CreateRow(newStartIndex + rowIndex);
                    continue;
                }

                CopyRowToCustom(rows[startRow + rowIndex], newStartIndex + rowIndex);

                var newRow = sheet.GetRow(newStartIndex + rowIndex);
                ApplyStyle(rowsStyles[startRow + rowIndex], newRow);
            }
        }

        /// <summary>
        /// Moves rows startRow..endRow by count (negative moves up) with NPOI's ShiftRows, then
        /// restores merges and styles. Example: rows 5..9 with count -2 end up at 3..7.
        /// </summary>
        public void ShiftRowsWithMergedCells(ISheet sheet, int startRow, int endRow, int count)
        {
            // Merges wholly inside the shifted rows are saved at their new position, and others
            // touching them are saved where they are.
            var savedMergedRanges = FindAndMoveMergedRanges(sheet, startRow, endRow, 0, int.MaxValue, count, 0);
            var styles = GetRowsStyles(sheet, startRow, endRow);

            // A zero count skips the shift but still clears and re-adds merges and reapplies
            // styles.
            if (count != 0)
            {
                sheet.ShiftRows(startRow, endRow, count);
            }

            // The cleared band covers both old and new positions. For rows 5..9, count 3 gives
            // 5..12 and count -2 gives 3..9.
            var startRemoveRegion = count >= 0 ? startRow : startRow + count;
            var endRemoveRegion = count < 0 ? endRow : endRow + count;
            RemoveMergedOnRegion(sheet, startRemoveRegion, endRemoveRegion, 0, int.MaxValue);

            foreach (var mergedRange in savedMergedRanges)
                sheet.AddMergedRegion(mergedRange);
            
            // Styles are keyed by original index and applied at index plus count; rows that did
            // not exist before the shift have no entry.
            for (int rowIndex = startRow; rowIndex <= endRow; rowIndex++)
            {
                if (styles.ContainsKey(rowIndex))
                {
                    var newRow = sheet.GetRow(rowIndex + count);
                    ApplyStyle(styles[rowIndex], newRow);
                }
            }
        }

        /// <summary>
        /// Moves columns startCol..endCol by count across all rows, together with their merges,
        /// column widths and pictures.
        /// </summary>
        public void ShiftColumnsWithMergedCells(ISheet sheet, int startCol, int endCol, int count)
        {
            // The row window spans every row, so merges lying fully inside the column block are
            // saved shifted by count.
            var savedMergedRanges = FindAndMoveMergedRanges(sheet, 0, int.MaxValue, startCol, endCol, 0, count);

            // The cleared columns cover old and new positions. For startCol 3, endCol 6 and count
            // -1 that is columns 2..6.
            var startRemoveRegion = count >= 0 ? startCol : startCol + count;
            var endRemoveRegion = count < 0 ? endCol : endCol + count;

            RemoveMergedOnRegion(sheet, 0, int.MaxValue, startRemoveRegion, endRemoveRegion);

            // Positive counts shift right; zero and negative counts go to ShiftColumnToLeft.
            if (count > 0)
            {
                ShiftColumnToRight(sheet, startCol, endCol, count);
            }
            else
            {
                ShiftColumnToLeft(sheet, startCol, endCol, count);
            }

            // Only the picture's start column is compared with startCol, so pictures anchored
            // right of endCol move as well.
            MovePicturesFromStartColumn(sheet, startCol, count);

            foreach (var mergedRange in savedMergedRanges)
            {
                sheet.AddMergedRegion(mergedRange);
            }
        }

        /// <summary>
        /// Writes a .NET value to a cell, setting the matching cell type first for strings, numbers
        /// and booleans. A decimal is converted to double, so digits beyond double precision are
        /// rounded.
        /// </summary>
        public void SetCellValue(ICell cell, object value)
        {
            switch (value)
            {
                // Null writes an empty string rather than making the cell blank.
                case null:
                {
                    cell.SetCellValue("");
                    return;
                }
                case string s:
                {
                    cell.SetCellType(CellType.String);
                    cell.SetCellValue(s);
                    return;
                }
                case decimal d:
                {
                    cell.SetCellType(CellType.Numeric);
                    cell.SetCellValue(Convert.ToDouble(d));
                    return;
                }
                case double d:
                {
                    cell.SetCellType(CellType.Numeric);
                    cell.SetCellValue(d);
                    return;
                }
                case float f:
                {
                    cell.SetCellType(CellType.Numeric);
                    cell.SetCellValue(f);
                    return;
                }
                case int i:
                {
                    cell.SetCellType(CellType.Numeric);
                    cell.SetCellValue(i);
                    return;
                }
                case bool b:
                {
                    cell.SetCellType(CellType.Boolean);
                    cell.SetCellValue(b);
                    return;
                }
                // A DateTime is stored as a number, so the cell must already carry a date format.
                // Without one, the value is still written and then the exception is thrown.
                case DateTime dt:
                {
                    cell.SetCellValue(dt);
                    if (!DateUtil.IsCellDateFormatted(cell))
                    {
                        throw new InvalidOperationException("Format cell as date first");
                    }

                    return;
                }
                // Any other type, for example long or short, is written as its ToString text.
                default:
                    cell.SetCellValue(value.ToString());
                    break;
            }
        }

        /// <summary>
        /// Removes a row by shifting everything below it up by one. For rowIndex 4, rows
        /// 5..LastRowNum+1 move to 4..LastRowNum, so row 4's content is replaced.
        /// </summary>
        public void RemoveRow(ISheet sheet, int rowIndex)
        {
            ShiftRowsWithMergedCells(sheet, rowIndex + 1, sheet.LastRowNum + 1, -1);
        }

        /// <summary>
        /// Removes startIndex..endIndex inclusive by shifting the rows below up. For 3..5 the count
        /// is 3 - 5 - 1 = -3, so row 6 moves to 3.
        /// </summary>
        public void RemoveRows(ISheet sheet, int startIndex, int endIndex)
        {
            ShiftRowsWithMergedCells(sheet, endIndex + 1, sheet.LastRowNum + 1, startIndex - endIndex - 1);
        }

        /// <summary>
        /// Detaches and clears the column's cell in every row, then shifts the columns to its right
        /// one place left.
        /// </summary>
        public void RemoveColumn(ISheet sheet, int colIndex)
        {
            foreach (IRow row in sheet)
            {
                var cell = row.GetCell(colIndex);

                if (cell != null)
                {
                    row.RemoveCell(cell);
                    cell.SetCellValue("");
                }
            }

            // The columns to its right shift left. Past the last column with text, a column other
            // than the first is just cleared, since the shift would clear that last column too.
            if (colIndex == 0 || colIndex < GetColumnsCount(sheet))
            {
                ShiftColumnsWithMergedCells(sheet, colIndex + 1, GetColumnsCount(sheet), -1);
            }
        }

        /// <summary>
        /// Creates the row at newRowIndex on the source row's own sheet, then builds each existing
        /// source cell with the same column and type before CopyCell fills it.
        /// </summary>
        public void CopyRowToCustom(IRow srcRow, int newRowIndex)
        {
            var targetRow = srcRow.Sheet.CreateRow(newRowIndex);
            foreach (var oldCell in srcRow)
            {
                var newCell = targetRow.CreateCell(oldCell.ColumnIndex, oldCell.CellType);
                CopyCell(oldCell, newCell);
            }
        }

        /// <summary>
        /// Returns the highest column index holding non-empty text in any row, not a count. It
        /// takes the last cell in each row's Cells list whose text is non-empty. Last text in
        /// column E (index 4) gives 4, and an empty sheet gives 0.
        /// </summary>
        public int GetColumnsCount(ISheet sheet)
        {
            var maxCol = 0;
            foreach (IRow row in sheet)
            {
                var lastCell = row.Cells.LastOrDefault(c => !string.IsNullOrEmpty(c.CellValueAsString()));
                var lastColumn = lastCell?.ColumnIndex;

                // lastColumn is int?, so the comparison is false for a row with no text.
                if (lastColumn > maxCol && lastColumn != null)
                    maxCol = (int)lastColumn;
            }
            return maxCol;
        }

        /// <summary>
        /// Copies only merges confined to the single source row onto the destination row, keeping
        /// their column span; multi-row merges are ignored. New ranges are added after the scan, so
        /// the loop over NumMergedRegions never meets its own additions.
        /// </summary>
        public void CopyMergedRegions(IRow srcRow, IRow dstRow)
        {
            var newRanges = new List<CellRangeAddress>();

            var sheet = srcRow.Sheet;

            for (var i = 0; i < sheet.NumMergedRegions; i++)
            {
                var oldRange = sheet.GetMergedRegion(i);

                if (oldRange != null &&
                    srcRow.RowNum == oldRange.FirstRow && srcRow.RowNum == oldRange.LastRow)
                {
                    var newRange = new CellRangeAddress(dstRow.RowNum, dstRow.RowNum, oldRange.FirstColumn, oldRange.LastColumn);
                    newRanges.Add(newRange);
                }
            }

            foreach (var newRange in newRanges)
            {
                sheet.AddMergedRegion(newRange);
            }
        }

        /// <summary>
        /// Copies height, the row style when the source is formatted, and cell styles. Cell styles
        /// are matched by position in each row's Cells list, not by column index, and destination
        /// rows with fewer cells leave the extra source styles unused.
        /// </summary>
        public void CopyStyle(IRow srcRow, IRow dstRow)
        {
            dstRow.Height = srcRow.Height;

            if (srcRow.IsFormatted)
            {
                // The style is cloned into the destination's existing row style; if it has none,
                // nothing is copied.
                dstRow.RowStyle?.CloneStyleFrom(srcRow.RowStyle);
            }

            for (var cellIndex = 0; cellIndex < srcRow.Cells.Count; cellIndex++)
            {
                var cell = srcRow.Cells[cellIndex];
                if (cell.CellStyle != null)            
                    if (cellIndex < dstRow.Cells.Count)
                        dstRow.Cells[cellIndex].CellStyle = cell.CellStyle;
            }

        }
     
        /// <summary>
        /// Values are copied for numeric, string, boolean and blank cells. Formula, error and
        /// unknown cells get only the style and the type the caller created the cell with.
        /// </summary>
        private void CopyCell(ICell oldCell, ICell newCell)
        {
            // The new cell shares the source cell's style; the workbook's default style is not
            // touched.
            newCell.CellStyle = oldCell.CellStyle;
          
            switch (oldCell.CellType)
            {
                case CellType.Unknown:
                    break;
                case CellType.Numeric:
                    newCell.SetCellValue(oldCell.NumericCellValue);
                    break;
                case CellType.String:
                    newCell.SetCellValue(oldCell.StringCellValue);
                    break;
                case CellType.Formula:
                    break;
                case CellType.Blank:
                    newCell.SetCellValue("");
                    break;
                case CellType.Boolean:
                    newCell.SetCellValue(oldCell.BooleanCellValue);
                    break;
                case CellType.Error:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Applies a captured RowStyle to a live row: height, the row style when formatted, and
        /// cell styles. Cell styles are looked up by integer key and set by position in the
        /// destination's Cells list, skipping keys without an entry and positions the row lacks.
        /// </summary>
        private void ApplyStyle(RowStyle srcRow, IRow dstRow)
        {
            dstRow.Height = srcRow.Height;
            if (srcRow.IsFormatted)
                dstRow.RowStyle?.CloneStyleFrom(srcRow.Style);

            for (var cellIndex = 0; cellIndex < srcRow.CellStyles.Count; cellIndex++)
            {
                if (srcRow.CellStyles.ContainsKey(cellIndex))
                {
                    var style = srcRow.CellStyles[cellIndex];
                    if (cellIndex < dstRow.Cells.Count)
                        dstRow.Cells[cellIndex].CellStyle = style;
                }
            }
        }

        /// <summary>
        /// Maps every index in startRow..endRow to its row, or to null where no row exists, so
        /// callers can index any position in the range.
        /// </summary>
        public Dictionary<int, IRow> GetRows(ISheet sheet, int startRow, int endRow)
        {
            var rows = new Dictionary<int, IRow>();

            for (var rowIndex = startRow; rowIndex <= endRow; rowIndex++)
                rows.Add(rowIndex, sheet.GetRow(rowIndex));

            return rows;
        }

        /// <summary>
        /// Unlike GetRows, rows that do not exist get no entry, so callers must check ContainsKey
        /// or look up only non-null rows.
        /// </summary>
        public Dictionary<int, RowStyle> GetRowsStyles(ISheet sheet, int startRow, int endRow)
        {
            var rows = new Dictionary<int, RowStyle>();

            for (var rowIndex = startRow; rowIndex <= endRow; rowIndex++)
            {
                var row = sheet.GetRow(rowIndex);
                if (row != null) rows.Add(rowIndex, RowStyle.FromRow(row));
            }

            return rows;
        }

        /// <summary>
        /// Collects merges touching the window without changing the sheet. A range qualifies when
        /// its first or last row lies in top..bottom and its first or last column lies in
        /// left..right. A range with both ends outside the window is not collected, even if it
        /// spans the window. Ranges wholly inside are returned shifted by the offsets, and the rest
        /// are returned in place. Example: for rows 2..4 with offset 8, a merge on rows 3..4
        /// becomes 11..12, while one on rows 4..6 stays 4..6.
        /// </summary>
        private List<CellRangeAddress> FindAndMoveMergedRanges(ISheet sheet, int top, int bottom, int left, int right, int rowOffset, int colOffset)
        {
            var savedMergedRanges = new List<CellRangeAddress>();
            for (var i = 0; i < sheet.NumMergedRegions; i++)
            {
                var mergedRange = sheet.GetMergedRegion(i);
                if (mergedRange == null)
                    continue;
                
                if (mergedRange.FirstRow >= top && mergedRange.FirstRow <= bottom ||
                    mergedRange.LastRow >= top && mergedRange.LastRow <= bottom)
                {
                    if (mergedRange.FirstColumn >= left && mergedRange.FirstColumn <= right ||
                        mergedRange.LastColumn >= left && mergedRange.LastColumn <= right)
                    {
                        if (mergedRange.FirstRow >= top && mergedRange.LastRow <= bottom &&
                            mergedRange.FirstColumn >= left && mergedRange.LastColumn <= right)
                        {
                            savedMergedRanges.Add(new CellRangeAddress(
                                mergedRange.FirstRow + rowOffset,
                                mergedRange.LastRow + rowOffset,
                                mergedRange.FirstColumn + colOffset,
                                mergedRange.LastColumn + colOffset));
                        }
                        else
                        {
                            savedMergedRanges.Add(new CellRangeAddress(
                                mergedRange.FirstRow,
                                mergedRange.LastRow,
                                mergedRange.FirstColumn,
                                mergedRange.LastColumn));
                        }
                    }
                }
            }

            return savedMergedRanges;
        }

        /// <summary>
        /// Uses the same overlap test as FindAndMoveMergedRanges and returns copies of every
        /// touching range without moving them.
        /// </summary>
        public List<CellRangeAddress> FindMergedRanges(ISheet sheet, int top, int bottom, int left, int right)
        {
            var savedMergedRanges = new List<CellRangeAddress>();

            for (var i = 0; i < sheet.NumMergedRegions; i++)
            {
                var mergedRange = sheet.GetMergedRegion(i);
                if (mergedRange == null)
                    continue;

                if (mergedRange.FirstRow >= top && mergedRange.FirstRow <= bottom ||
                    mergedRange.LastRow >= top && mergedRange.LastRow <= bottom)
                {
                    if (mergedRange.FirstColumn >= left && mergedRange.FirstColumn <= right ||
                        mergedRange.LastColumn >= left && mergedRange.LastColumn <= right)
                    {
                        savedMergedRanges.Add(new CellRangeAddress(
                            mergedRange.FirstRow, mergedRange.LastRow, mergedRange.FirstColumn,
                            mergedRange.LastColumn));
                    }
                }
            }

            return savedMergedRanges;
        }

        /// <summary>
        /// Removes every merge touching the window, using the same overlap test. After each removal
        /// the scan restarts at index 0, because removing region i renumbers the ones after it. The
        /// loop ends on a pass that removes nothing.
        /// </summary>
        private void RemoveMergedOnRegion(ISheet sheet, int top, int bottom, int left, int right)
        {
            bool finded;
            do
            {
                finded = false;
                for (var i = 0; i < sheet.NumMergedRegions; i++)
                {
                    var mergedRange = sheet.GetMergedRegion(i);
                    if (mergedRange == null)
                        continue;

                    if (mergedRange.FirstRow >= top && mergedRange.FirstRow <= bottom ||
                        mergedRange.LastRow >= top && mergedRange.LastRow <= bottom)
                    {
                        if (mergedRange.FirstColumn >= left && mergedRange.FirstColumn <= right ||
                            mergedRange.LastColumn >= left && mergedRange.LastColumn <= right)
                        {
                            sheet.RemoveMergedRegion(i);
                            finded = true;
                            break;
                        }
                    }
                }
            } while (finded);
        }

        /// <summary>
        /// True only for a merge with exactly the same four bounds; one that merely overlaps does
        /// not count.
        /// </summary>
        private bool IsMerged(ISheet sheet, CellRangeAddress range)
        {
            for (var i = 0; i < sheet.NumMergedRegions; i++)
            {
                var r = sheet.GetMergedRegion(i);
                if (r != null && r.FirstRow == range.FirstRow && r.LastRow == range.LastRow &&
                    r.FirstColumn == range.FirstColumn && r.LastColumn == range.LastColumn)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Shifts both anchor columns of each picture whose left column is at or right of startCol,
        /// which keeps its width in columns. Non-picture shapes are left alone, and a drawing that
        /// is not an XSSFDrawing makes the cast throw.
        /// </summary>
        private void MovePicturesFromStartColumn(ISheet sheet, int startCol, int count)
        {
            var drawing = (XSSFDrawing)sheet.DrawingPatriarch;
            if (drawing == null) return;

            foreach (var shape in drawing.GetShapes())
            {
                if (!(shape is XSSFPicture picture)) continue;

                if (startCol <= picture.ClientAnchor.Col1)
                {
                    picture.ClientAnchor.Col1 += count;
                    picture.ClientAnchor.Col2 += count;
                }
            }
        }

        /// <summary>
        /// Moves the values of startCol..endCol right by count in every row, copies the column
        /// widths, then blanks the vacated columns. Columns are walked from the right end so each
        /// source is read before it is overwritten. For example, startCol 2, endCol 4, count 2
        /// copies 4→6, then 3→5, then 2→4.
        /// </summary>
        private void ShiftColumnToRight(ISheet sheet, int startCol, int endCol, int count)
        {
            if (count < 0)
            {
                throw new ArgumentException();
            }

            for (var rowIndex = 0; rowIndex <= sheet.LastRowNum; rowIndex++)
            {
                var row = sheet.GetRow(rowIndex);
                if (row == null)
                {
                    continue;
                }

                for (var colIndex = endCol + count; colIndex >= startCol + count; colIndex--)
                {
                    MoveCellValue(row, colIndex, colIndex - count);
                }
            }

            for (var colIndex = endCol + count; colIndex >= startCol + count; colIndex--)
            {
                var width = sheet.GetColumnWidth(colIndex - count);
                sheet.SetColumnWidth(colIndex, width);
            }

            for (var rowIndex = 0; rowIndex <= sheet.LastRowNum; rowIndex++)
            {
                var row = sheet.GetRow(rowIndex);
                if (row == null)
                {
                    continue;
                }

                // Vacated columns startCol..startCol+count-1 get an empty string and keep their
                // style; cells that do not exist stay absent.
                for (var colIndex = startCol; colIndex < startCol + count; colIndex++)
                {
                    var cell = row.GetCell(colIndex);
                    cell?.SetCellValue("");
                }
            }
        }

        /// <summary>
        /// Moves the values of startCol..endCol left by -count, walking left to right so each
        /// source is read before it is overwritten. For startCol 3, endCol 6, count -1, targets
        /// 2..5 take columns 3..6.
        /// </summary>
        private void ShiftColumnToLeft(ISheet sheet, int startCol, int endCol, int count)
        {
            if (count > 0)
            {
                throw new ArgumentException();
            }

            for (var rowIndex = 0; rowIndex <= sheet.LastRowNum; rowIndex++)
            {
                var row = sheet.GetRow(rowIndex);
                if (row == null)
                {
                    continue;
                }

                for (var colIndex = startCol + count; colIndex < endCol; colIndex++)
                {
                    MoveCellValue(row, colIndex, colIndex - count);
                }
            }

            for (var colIndex = startCol + count; colIndex < endCol; colIndex++)
            {
                var width = sheet.GetColumnWidth(colIndex - count);
                sheet.SetColumnWidth(colIndex, width);
            }

            // Columns endCol+count+1..endCol are blanked in every row, and missing rows are
            // created. Where such a column is at or past the last column with text, the cell to
            // its right, created if absent, is first copied onto it.
            var columnsCount = GetColumnsCount(sheet);
            var rowsCount = sheet.LastRowNum + 1;
            for (var rowIndex = 0; rowIndex < rowsCount; rowIndex++)
            {
                var row = sheet.GetRow(rowIndex);
                if (row == null)
                {
                    row = sheet.CreateRow(rowIndex);
                }

                for (var colIndex = endCol; colIndex > endCol + count; colIndex--)
                {
                    if (colIndex >= columnsCount)
                    {
                        if (row.GetCell(colIndex + 1) == null) row.CreateCell(colIndex + 1);
                        row.CopyCell(colIndex + 1, colIndex);
                    }

                    var cell = row.GetCell(colIndex);
                    cell?.SetCellValue("");
                }
            }
        }

        /// <summary>
        /// Copies the source cell onto the target with IRow.CopyCell. If the source cell does not
        /// exist, an existing target is set to an empty string instead of removed, so it keeps its
        /// style.
        /// </summary>
        private void MoveCellValue(IRow row, int targetCellIndex, int sourceCellIndex)
        {
            if (row.GetCell(sourceCellIndex) == null)
            {
                var cell = row.GetCell(targetCellIndex);
                if (cell != null)
                {
                    cell.SetCellValue("");
                }
            }
            else
            {
                row.CopyCell(sourceCellIndex, targetCellIndex);
            }
        }
    }
}
