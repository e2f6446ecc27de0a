/*
 * Turns each row's extra prices, meaning the entries of РеестровыеЦены after the first three, into
 * extra report columns. For column i, it registers the header cells and then adds one cell per row
 * with the formatted price. When a row has any registry number or commercial offer, the name goes
 * in a second cell under that row, and a running offset pushes every later row down by one. After
 * all rows are placed, it moves the bordered rows below the header down by the total number of
 * rows used.
 */
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Mirivex.Excel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия.Reporting
{
  public class НМЦКМедИзделияReportColumnsInserter
  {
    private readonly int _topHeaderRowIndex;
    private readonly int _columnToInsertIndex;
    private readonly int[] _rowsWithBorders;
    private readonly ExcelNmckHelper excelFormatHelper;

    /// <summary>
    /// Data rows start two rows below _topHeaderRowIndex, under the two header rows.
    /// </summary>
    protected readonly int _topHeaderRowsCount = 2;

    public НМЦКМедИзделияReportColumnsInserter(int topHeaderRowIndex, int columnToInsertIndex, IEnumerable<int> rowsWithBorders)
    {
      _topHeaderRowIndex = topHeaderRowIndex;
      _columnToInsertIndex = columnToInsertIndex;
      _rowsWithBorders = rowsWithBorders.ToArray();
      excelFormatHelper = new ExcelNmckHelper(topHeaderRowIndex);
    }

    /// <summary>
    /// Checks every non-null entry of the row, not only the extra ones, so a registry number in the
    /// first three entries still gives the row a second line.
    /// </summary>
    private bool IsExistsRegistryNumbersOrKp(СтрокаРасчетаНМЦКМедИзделия row)
    {
      var positionsWithRegistryOrKp = row.РеестровыеЦены.Where(x => x != null);

      return positionsWithRegistryOrKp.Any(x => !string.IsNullOrEmpty(x.РеестровыйНомер) || !string.IsNullOrEmpty(x.КоммерческоеПредложение));
    }



    /// <summary>
    /// Skips the first three entries. Five entries give two extra prices, and three or fewer give
    /// an empty list.
    /// </summary>
    private List<РеестроваяЦенаМедИзделия> GetДопЦены(СтрокаРасчетаНМЦКМедИзделия row)
    {
      int firstColumnToCopyDataFrom = 3;//д.б. после Названия, Кол. и Цены -  начало цен

      return row.РеестровыеЦены.Skip(firstColumnToCopyDataFrom).ToList();
    }

    public void InsertColumns(ЛистОбычногоОтчета лист, СтрокаРасчетаНМЦКМедИзделия[] rows)
    {
      // Without this guard, Max below would throw on an empty array.
      if (!rows.Any())
      {
        return;
      }

      // The column count is the largest number of extra prices in any row, and the condition
      // recomputes it on every pass.
      for (int i = 0; i < rows.Max(x => GetДопЦены(x).Count); i++)
      {
        // Registers the column at _columnToInsertIndex + i with its header cells, and the cells
        // below are appended to that same entry.
        лист.ColumnsToInsert.Add(_columnToInsertIndex + i, excelFormatHelper.GetTopHeaderCells(i));

        // Resets for each column, so every column rebuilds the same row layout from scratch.
        int addedRowsCount = 0; //часть строк будет добавлена - нужно скорректировать. добавляются строки только для 3ей тропы.

        for (int j = 0; j < rows.Length; j++)
        {
          // A row with fewer extra prices gets no cell here but still has to move the offset.
          if (GetДопЦены(rows[j]).Count >= i + 1)
          {
            var попытка = GetДопЦены(rows[j])[i];
            // A null entry or a null price gets an empty cell, which keeps the row's slot filled.
            if (попытка?.ЦенаБезНдс != null)
              лист.ColumnsToInsert[_columnToInsertIndex + i].Add(new AdditionalColumnОтчета
              {
                Contents = string.Format("{0:#,0.00}", GetДопЦены(rows[j])[i].ЦенаБезНдс),
                RowIndex = _topHeaderRowIndex + _topHeaderRowsCount + j + addedRowsCount
              });
            else
              лист.ColumnsToInsert[_columnToInsertIndex + i].Add(new AdditionalColumnОтчета
              {
                Contents = "",
                RowIndex = _topHeaderRowIndex + _topHeaderRowsCount + j + addedRowsCount
              });
            if (IsExistsRegistryNumbersOrKp(rows[j]))
            {
              var registryOrKpName = ОбоснованиеНМЦКМедИзделияReportSettings.GetRegistryNumberOrKpNameInReport(GetДопЦены(rows[j])[i]);
              // The increment comes before the add, so the name lands one row below its price.
              // With header 5, a registry row 0 puts its price at 7 and its name at 8, and row 1
              // then starts at 9.
              addedRowsCount++;
              лист.ColumnsToInsert[_columnToInsertIndex + i].Add(new AdditionalColumnОтчета
              {
                Contents = registryOrKpName,
                RowIndex = _topHeaderRowIndex + _topHeaderRowsCount + j + addedRowsCount
              });
            }
          }
          else if (IsExistsRegistryNumbersOrKp(rows[j]))
          {
            // Keeps later rows in step with the columns where this row does have a value.
            addedRowsCount++;
          }
        }

        // Total rows taken by data: one per calculation row plus one per name line.
        int addedRowsCount_ = rows.Length + addedRowsCount;
        // Rows above the header keep their place, and the rest move down. With header 5, three
        // rows and one name line, border row 9 becomes 13.
        var topHeaderRowsWithBorders = _rowsWithBorders.Select(row => row < _topHeaderRowIndex ? row : row + addedRowsCount_);
        excelFormatHelper.InsertBordersCells(лист, _columnToInsertIndex + i, topHeaderRowsWithBorders);
      }
    }
  }
}
