using System.Collections.Generic;

namespace Mirivex.Controls.GroupList
{
    /// <summary>
    /// The list's columns in their order (written from its callers, the items tree's traversers).
    /// </summary>
    public class ColumnList : List<Column>
    {
        public ColumnList(IEnumerable<Column> columns) : base(columns) { }
    }
}
