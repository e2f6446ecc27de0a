/*
 * Identifies one OLAP row by the list of source items behind it. It carries per-column display
 * strings for drawing and per-column values for export. Equality, hashing and the row reference
 * all depend only on that item list, so two instances built from equivalent item lists match even
 * if their Values differ.
 */
using System.Collections.Generic;
using Mirivex.Clr;
using Mirivex.Controls.GroupList.ExportGrid;
using Mirivex.Controls.GroupList.ItemsTree;

namespace Mirivex.Controls.GroupList.Sections
{
    public class OlapRowIdentifier : RowIdentifier
    {
        private readonly ColumnList columns;
        private readonly List<object> items;
        public Dictionary<Column, string> Values { get; set; }
        private readonly Dictionary<Column, object> valuesAsExcel;

        public OlapRowIdentifier(ColumnList columns, int ident, List<object> items, Dictionary<Column, string> values, Dictionary<Column, object> valuesAsExcel)
        {
            this.columns = columns;
            this.items = items;
            this.valuesAsExcel = valuesAsExcel;
            Values = values;
            Ident = ident;
        }

        public override object[] GroupValues => _emptyColumnValues;
        public override Column[] GroupColumns => _emptyColumnList;
        /// <summary>
        /// Copies the list into a new array on every read.
        /// </summary>
        public override object[] Items => items.ToArray();

        public override int SortIndex => 1;

        public override GridRow ExportRow(Column[] columns)
        {
            var rows = new List<object>();
            foreach (var column in columns)
            {
                // Cells follow the order of the requested columns; a column missing from
                // valuesAsExcel makes the indexer throw KeyNotFoundException.
                rows.Add(valuesAsExcel[column]);
            }
            return new GridOrdinaryRow(Ident, rows);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            var that = obj as OlapRowIdentifier;
            return that != null && Equaler.CollectionsEquivalent(that.items, items);
        }

        public override int GetHashCode()
        {
            return Hasher.CollectionHashCode(items);
        }

        public override RowIdentifierReference GetRowReference()
        {
            // The reference receives this same list instance, so both compare by the same items.
            return new OlapRowIdentifierReference(items);
        }

        private static readonly Column[] _emptyColumnList = new Column[0];
        private static readonly object[] _emptyColumnValues = new object[0];

        public bool AllItemsHasSameId(ListControlItemIdAccessor itemIdAccessor)
        {
            // Expects at least one item, since items[0] is read first; each later id is compared
            // to it with object.Equals, so null ids match each other.
            var firstItemIdOrNull = itemIdAccessor(items[0]);
            for (int k = 1; k < items.Count; ++k)
            {
                if (!object.Equals(firstItemIdOrNull, itemIdAccessor(items[k])))
                    return false;
            }
            return true;
        }
    }
}
