/*
 * Builds a simplified report from a grid by acting as a visitor over its rows. The constructor
 * creates the report with a single sheet and pre-scans every summary row to decide whether summary
 * labels may be added. It then writes the header before any data row, so visits made afterwards
 * append rows below it. Ordinary and summary rows are shifted one column right, which leaves
 * column 0 free for group values and summary labels. Result exposes the report being filled.
 */
using System;
using Mirivex.Controls.GroupList.ExportGrid;
using Mirivex.Excel;

namespace Mirivex.Controls
{
    /// <summary>
    /// Грид в упрощенный отчет
    /// </summary>
    internal class AGПостроительУпрощенногоОтчетаGridVisitor : IGridVisitor
    {
        private readonly УпрощенныйОтчет _отчет;
        private readonly ЛистУпрощенногоОтчета _лист;
        private readonly IGrid _grid;
        private readonly bool _addSummaryPrefix;

        public УпрощенныйОтчет Result
        {
            get { return _отчет; }
        }

        public AGПостроительУпрощенногоОтчетаGridVisitor(IGrid grid, string caption)
        {
            _отчет = new УпрощенныйОтчет(caption);
            // Sheet width is grid columns plus the leading separator column: a 3-column grid gives
            // width 4, and Math.Max keeps it at least 1.
            _лист = _отчет.ДобавитьЛист(caption, Math.Max(grid.ColumnsCount + 1, 1));
            _grid = grid;

            // Runs a separate visitor over all grid rows now, so the decision is fixed before any
            // summary row is written.
            _addSummaryPrefix = CanAddSummaryString(grid);

            ДобавитьЗаголовок(1);
        }

        public void VisitOrdinaryRow(IGridRow row)
        {
            // With no grid columns, ordinary rows are dropped, while group rows are still added.
            if (_grid.ColumnsCount > 0)
            {
                ДобавитьСтроку(row, 1);
            }
        }

        public void VisitGroupRow(IGridGroupRow row)
        {
            // Shift 0 puts the group's first value into the separator column, so groups stand out
            // to the left of their data.
            ДобавитьСтроку(row, 0).ТипСтроки = ТипСтрокиУпрощенногоОтчета.Группа;
        }

        public void VisitSummaryRow(IGridSummaryRow row)
        {
            if (_grid.ColumnsCount > 0)
            {
                var стр = ДобавитьСтроку(row, 1);
                стр.ТипСтроки = ТипСтрокиУпрощенногоОтчета.Итоги;
                // When the prefix is on, the label goes into column 0, which the shift of 1 leaves
                // unused. For a group value North it reads "Итого по 'North'".
                if (_addSummaryPrefix)
                {
                    if (!string.IsNullOrEmpty(row.GroupValue))
                    {
                        стр[0] = string.Format("Итого по '{0}'", row.GroupValue);
                    }
                    else
                    {
                        стр[0] = "Итого";
                    }
                }
            }
        }

        /// <summary>
        /// Columns below shift get autosize turned off, and each grid column is then mapped by name
        /// and format into column shift + col. A format without a case throws, which makes the
        /// constructor fail.
        /// </summary>
        private void ДобавитьЗаголовок(int shift)
        {
            var заголовок = _лист.ДобавитьЗаголовок();
            for (var col = 0; col < shift; ++col)
            {
                заголовок.SetAutosize(col, false); // нулевой столбец добавляем только для разделения
            }

            for (var col = 0; col < _grid.ColumnsCount; ++col)
            {
                заголовок[shift + col] = _grid.Columns[col].Name;
                switch (_grid.Columns[col].Format)
                {
                    case GridColumnFormat.Integer:
                        заголовок.SetFormat(shift + col, ТипСтолбцаУпрощенногоОтчета.Integer);
                        break;
                    case GridColumnFormat.SpaceSeparatedDecimal2:
                        заголовок.SetFormat(shift + col, ТипСтолбцаУпрощенногоОтчета.SpaceSeparatedDecimal2);
                        break;
                    case GridColumnFormat.Custom:
                        заголовок.SetFormat(shift + col, ТипСтолбцаУпрощенногоОтчета.Custom);
                        break;
                    case GridColumnFormat.ShortDate:
                        заголовок.SetFormat(shift + col, ТипСтолбцаУпрощенногоОтчета.ShortDate);
                        break;
                    default:
                        throw new ApplicationException("Unsupported column format. Add case label for mapping");
                }
            }
        }

        private СтрокаУпрощенногоОтчета ДобавитьСтроку(IGridRow row, int shift)
        {
            var стр = _лист.ДобавитьСтроку();
            // Copies values offset by shift, and the loop stops at whichever is smaller, the row's
            // value count or the sheet row's column count.
            for (var col = 0; col < Math.Min(row.Values.Count, стр.ColumnCount); ++col)
            {
                стр[shift + col] = row.Values[col];
            }
            // Report indentation is one less than the grid's, floored at zero: Ident 3 gives 2,
            // while Ident 0 or 1 gives 0.
            стр.Отступ = row.Ident > 0 ? row.Ident - 1 : 0;

            return стр;
        }

        /// <summary>
        /// Starts true and turns false for good once a summary row has a non-null first value whose
        /// text is not empty. Other row kinds leave it unchanged.
        /// </summary>
        private class FirstColumnInSummaryIsEmptyCalculator : IGridVisitor
        {
            public bool Result()
            {
                return _can;
            }

            public void VisitOrdinaryRow(IGridRow row)
            {
            }

            public void VisitGroupRow(IGridGroupRow row)
            {
            }

            public void VisitSummaryRow(IGridSummaryRow row)
            {
                if (row.Values.Count > 0)
                {
                    if (row.Values[0] != null && !string.IsNullOrEmpty(row.Values[0].ToString()))
                    {
                        _can = false;
                    }
                }
            }

            private bool _can = true;
        }

        /// <summary>
        /// Visits each row in grid.Rows with a fresh calculator, so the answer covers every summary
        /// row it encounters.
        /// </summary>
        private static bool CanAddSummaryString(IGrid grid)
        {
            var calculator = new FirstColumnInSummaryIsEmptyCalculator();
            foreach (var row in grid.Rows)
            {
                row.Accept(calculator);
            }
            return calculator.Result();
        }
    }
}
