using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    /// <summary>
    /// Таблица
    /// </summary>
    public interface ITable
    {
        /// <summary>
        /// Индекс в документе
        /// </summary>
        int IndexInDocument { get; }
        /// <summary>
        /// Строки таблицы
        /// </summary>
        IReadOnlyList<ITableRow> Rows { get; }
    }

    /// <summary>
    /// Строка таблицы
    /// </summary>
    public interface ITableRow
    {

        /// <summary>
        /// Starts false. The readers here never change it.
        /// </summary>
        bool Skip { get; set; }
        /// <summary>
        /// Колличество ячеек
        /// </summary>
        int ColumnCount { get; }

        /// <summary>
        /// Возвращает ячейку в указанной колонке. В случае, отсутствия ячейки в указанного колонке, отдается заглушка
        /// </summary>
        /// <param name="columnIndex">Индекс ячейки</param>
        /// <returns>Ячейка</returns>
        ITableCell GetCell(int columnIndex);
    }

    /// <summary>
    /// Locates a cell either by zero-based column index or by reference. Only one of the two is set
    /// per instance.
    /// </summary>
    internal class EisCellAttribute : Attribute
    {
        public int Index { get; }

        public string Reference { get; }

        public EisCellAttribute(int index)
        {
            // Column indices are zero-based, so a negative value cannot match a cell.
            if (index < 0) throw new ArgumentOutOfRangeException(nameof(index));
            Index = index;
        }

        public EisCellAttribute(string reference)
        {
            // Index stays 0 here, so check Reference for null to tell which form was used.
            Reference = reference;
        }
    }
}
