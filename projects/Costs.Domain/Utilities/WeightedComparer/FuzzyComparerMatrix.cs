/*
 * Holds a dense grid of floats, stored as a list of row lists, that serves as a shrinking score
 * table for greedy pairing. Every cell starts at zero and is filled through the indexer.
 * GetCoordsWithMaxValue then finds the highest score, and the caller removes the matched row, or
 * the row and the column, so the next search sees only unmatched entries. RowCount and ColumnCount
 * always describe the remaining grid, so the indexes after a removed row or column move down by
 * one.
 */
using System;
using System.Collections.Generic;

namespace Costs.Domain.Utilities.WeightedComparer
{
    /// <summary>
    /// Координаты и значение в матрице
    /// </summary>
    internal class FuzzyComparerMatrixCoords
    {
        /// <summary>
        /// Координаты строки
        /// </summary>
        public int RowIndex { get; set; }

        /// <summary>
        /// Координаты колонки
        /// </summary>
        public int ColumnIndex { get; set; }

        /// <summary>
        /// Значение по координатам
        /// </summary>
        public float Value { get; set; }
    }

    /// <summary>
    /// Сравниваемая матрица
    /// </summary>
    internal class FuzzyCompareMatrix
    {
        /// <summary>
        /// Outer list holds the rows and each inner list holds one row's cells, so cells are
        /// addressed as [row][column].
        /// </summary>
        private readonly List<List<float>> _rows;

        public FuzzyCompareMatrix(int rowCount, int columnCount)
        {
            _rows = new List<List<float>>();
            for (var i = 0; i < rowCount; i++)
            {
                var row = new List<float>();
                for (var j = 0; j < columnCount; j++)
                {
                    row.Add(0);
                }
                _rows.Add(row);
            }
        }

        /// <summary>
        /// Количество строк
        /// </summary>
        public int RowCount
        {
            get { return _rows.Count; }
        }

        /// <summary>
        /// Количество колонок
        /// </summary>
        public int ColumnCount
        {
            // Width is read from the first row because every row is built with the same length,
            // and removals keep the lengths equal. With no rows left, the width is 0 even if
            // columnCount was positive.
            get { return _rows.Count > 0 ? _rows[0].Count : 0; }
        }

        public float this[int row, int column]
        {
            get { return _rows[row][column]; }
            set { _rows[row][column] = value; }
        }

        /// <summary>
        /// Вернуть координаты первого найденного максимального значения
        /// </summary>
        public FuzzyComparerMatrixCoords GetCoordsWithMaxValue()
        {
            // Starting at negative infinity with -1 indexes lets any finite cell win the first
            // comparison. On an empty grid the -1 indexes are returned unchanged.
            var result = new FuzzyComparerMatrixCoords { Value = float.NegativeInfinity, RowIndex = -1, ColumnIndex = -1 };

            for (int i = 0; i < _rows.Count; i++)
            {
                var row = _rows[i];
                for (int j = 0; j < row.Count; j++)
                {
                    // Strict greater-than keeps the first maximum in row-major order. For a row
                    // [0.8, 0.8], column 0 is reported.
                    if (row[j] > result.Value)
                    {
                        result.Value = row[j];
                        result.RowIndex = i;
                        result.ColumnIndex = j;
                    }
                }
            }

            return result;
        }

        public void RemoveRowAndColumn(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0 || rowIndex >= RowCount) throw new ArgumentOutOfRangeException("rowIndex");
            if (columnIndex < 0 || columnIndex >= ColumnCount) throw new ArgumentOutOfRangeException("columnIndex");

            // The row is removed first, so the column is then taken out only of the rows that
            // remain.
            _rows.RemoveAt(rowIndex);
            foreach (var row in _rows)
            {
                row.RemoveAt(columnIndex);
            }
        }

        /// <summary>
        /// Only the row goes, so every column stays available for later rows.
        /// </summary>
        public void RemoveRow(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= RowCount) throw new ArgumentOutOfRangeException("rowIndex");

            _rows.RemoveAt(rowIndex);
        }
    }
}
