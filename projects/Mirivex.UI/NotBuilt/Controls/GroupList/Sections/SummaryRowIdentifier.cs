/*
 * Identifies the summary row of one group as an inclusive slice of a shared item array, plus
 * precomputed summary texts and export values keyed by column. It reports no group columns or
 * group values. It copies out its slice on demand and exports its values in whatever column order
 * the caller asks for. The reference it hands out is built from its parent group's reference.
 * Equality and hashing rest on the item array's identity, the slice bounds and Ident.
 */
using System;
using System.Collections.Generic;
using Mirivex.Controls.GroupList.ExportGrid;

namespace Mirivex.Controls.GroupList.Sections
{
    public class SummaryRowIdentifier : RowIdentifier
    {
        private int _itemsStart;
        private int _itemsEnd;
        private object[] _listItems;
        private ColumnList _columns;
        private RowIdentifierReference _parentGroupReference;

        public Dictionary<Column, string> SummariesAsString { get; private set; }
        public Dictionary<Column, object> SummariesAsExcel { get; private set; }
        public object GroupValue { get; private set; }

        public SummaryRowIdentifier(object[] listItems, ColumnList columns, int itemsStart, int itemsEnd, int ident, object groupValue, RowIdentifierReference parentGroupReference, Dictionary<Column, string> summaries, Dictionary<Column, object> summariesForExcel)
        {
            _listItems = listItems;
            _itemsStart = itemsStart;
            _itemsEnd = itemsEnd;
            _columns = columns;
            _parentGroupReference = parentGroupReference;
            this.Ident = ident;
            GroupValue = groupValue;
            SummariesAsString = summaries;
            SummariesAsExcel = summariesForExcel;
        }

        public override object[] GroupValues
        {
            get
            {
                return _emptyColumnValues;
            }
        }

        public override Column[] GroupColumns
        {
            get
            {
                return _emptyColumnList;
            }
        }

        public override object[] Items
        {
            get
            {
                // Both ends are inclusive: start 3 and end 7 copy 5 items into a fresh array on
                // each read.
                int itemsCount = _itemsEnd - _itemsStart + 1;
                object[] items = new object[itemsCount];
                Array.Copy(_listItems, _itemsStart, items, 0, itemsCount);
                return items;
            }
        }

        public override int SortIndex
        {
            get
            {
                // Fixed at 1 for every summary row.
                return 1;
            }
        }

        public override GridRow ExportRow(Column[] columns)
        {
            var exportValues = new List<object>();
            foreach (var c in columns)
                exportValues.Add(SummariesAsExcel[c]);

            // GroupValue is passed on as text through Convert.ToString.
            return new GridSummaryRow(Ident, exportValues, Convert.ToString(GroupValue));
        }

        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;

            SummaryRowIdentifier ri = obj as SummaryRowIdentifier;
            if (ri == null)
                return false;

            // Object.Equals on arrays compares references, so two identifiers match only over the
            // same array instance; the summaries and group value are not compared.
            return Object.Equals(_listItems, ri._listItems) && _itemsStart == ri._itemsStart && _itemsEnd == ri._itemsEnd && this.Ident == ri.Ident;
        }

        public override int GetHashCode()
        {
            // Built from the same fields as Equals, so equal identifiers hash alike.
            return _listItems.GetHashCode() + _itemsStart.GetHashCode() + _itemsEnd.GetHashCode() + this.Ident.GetHashCode();
        }

        public override RowIdentifierReference GetRowReference()
        {
            return new SummaryRowIdentifierReference(_parentGroupReference);
        }

        /// <summary>
        /// Shared empty arrays, so GroupColumns and GroupValues allocate nothing per call.
        /// </summary>
        private static readonly Column[] _emptyColumnList = new Column[] { };
        private static readonly object[] _emptyColumnValues = new object[] { };
    }
}
