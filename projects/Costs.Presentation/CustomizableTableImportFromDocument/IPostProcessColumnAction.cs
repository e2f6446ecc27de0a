using System.Collections.Generic;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    /// <summary>
    /// Коллекция ячеек из таблицы = колонка из excel, запись характеристик.
    /// </summary>
    internal interface IPostProcessColumnAction
    {
        /// <summary>
        /// The list holds one column's cells in row order. Implementations may change cell values
        /// in place.
        /// </summary>
        void ExecuteFor(List<TableCellParseResult> columnTableCellParseResultList);
    }
}
