/*
 * Declares a table cell that holds a read-only list of string values. SetValues replaces the whole
 * list, and JoinedValues concatenates the values with a separator that defaults to empty.
 */
using System.Collections.Generic;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    public interface ITableCell
    {
        IReadOnlyList<string> Values { get; }
        void SetValues(IEnumerable<string> values);
        string JoinedValues(string separator = "");
    }
}
