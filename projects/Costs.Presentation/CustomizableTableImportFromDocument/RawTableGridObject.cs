/*
 * Wraps an ITable as a sequence of RawTableRowObject items, one per row, each given its zero-based
 * row position.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal class RawTableGridObject : IEnumerable<RawTableRowObject>
    {
        private List<RawTableRowObject> _rawTableRowObjects;

        public ITable Table { get; private set; }

        public RawTableGridObject(ITable table)
        {
            Table = table;
            // The list is built once here, so rows added to the table later are not enumerated.
            _rawTableRowObjects = table.Rows.Select((c, i) => new RawTableRowObject(c, i)).ToList();
        }

        public IEnumerator<RawTableRowObject> GetEnumerator()
        {
            return _rawTableRowObjects.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
