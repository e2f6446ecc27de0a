/*
 * Declares a table with its index in the document and a read-only list of ITableRow.
 */
using System.Collections.Generic;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    public interface ITable
    {
        int IndexInDocument { get; }
        IReadOnlyList<ITableRow> Rows { get; }
    }
}
