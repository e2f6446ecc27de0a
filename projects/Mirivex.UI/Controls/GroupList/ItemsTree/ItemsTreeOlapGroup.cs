/*
 * An items-tree container identified only by a long key given at construction, with a Values map
 * of column strings that it sets up but never reads itself. For sorting, Excel export and display
 * it uses GetAggregation for columns whose aggregator is OLAP-aggregatable, so
 * AggregateTraverser.AggregateContainer must have stored AggregationValues and the column map on
 * this node before those values are read. Other columns read only the row at ItemsStart.
 */
namespace Mirivex.Controls.GroupList.ItemsTree {
    using System;
    using System.Collections.Generic;
    using Mirivex.Clr.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Merges rows that share the same key-column values into one row in the grid.
    /// </summary>
    internal class ItemsTreeOlapGroup : ItemsTreeNodeContainer {

        public Dictionary<Column, string> Values { get; set; }
        private readonly long primaryKeysMd5;

        public ItemsTreeOlapGroup(long primaryKeysMd5) {
            this.primaryKeysMd5 = primaryKeysMd5;
        }

        public override int GroupSortIndex {
            get {
                return 3;
            }
        }

        /// <summary>
        /// Casting other throws InvalidCastException unless it is also an ItemsTreeOlapGroup.
        /// Descending order negates the comparer result, so 1 becomes -1. With no sort columns, or
        /// all of them equal, the result is 0.
        /// </summary>
        public override int CompareTo(ItemsTreeNode other, List<Column> sortColumns, List<object> items) {
            var o = (ItemsTreeOlapGroup)other;

            // Later sort columns are used only when earlier ones compare equal.
            foreach (Column c in sortColumns) {
                var countValue = GetValueForCompare(items, c);
                var otherCountValue = o.GetValueForCompare(items, c);
                int res = SortHelper.Compare(countValue, otherCountValue);
                if (res != 0) {
                    return c.SortOrder == SortOrder.Descending ? -res : res;
                }
            }
            return 0;
        }

        public override object GetValueForCompare(List<object> items, Column c) {
            // Aggregated only for columns that allow it; other columns show the first row's value.
            if (c.Aggregator != null && c.IsOlapAggregatable()) {
                return GetAggregation(c);
            }
            // Assumes ItemsStart is a valid index into items. That first row stands for every row
            // under this node.
            return c.ColumnItemAccessor(items[ItemsStart]);
        }

        public override object GetValueExcel(List<object> items, Column c) {
            if (c.Aggregator != null && c.IsOlapAggregatable()) {
                return c.Aggregator.AsExcel(GetAggregation(c));
            }
            return c.ColumnItemAccessor(items[ItemsStart]);
        }

        public override string GetValueString(List<object> items, Column c) {
            // The updater takes priority over the aggregator and the formatted value.
            if (c.AfterAggregationValueUpdater != null && c.AfterAggregationValueUpdater.Используется) {
                return c.AfterAggregationValueUpdater.ValueAsString(GetAggregation(c));
            }
            if (c.Aggregator != null && c.IsOlapAggregatable()) {
                return c.Aggregator.AsString(GetAggregation(c));
            }
            if (c.ColumnItemFormattedAccessor != null) {
                return Convert.ToString(c.ColumnItemFormattedAccessor(items[ItemsStart]));
            }
            return Convert.ToString(c.ColumnItemAccessor(items[ItemsStart]) ?? "");
        }

        public override void Visit(ItemsTreeVisitor visitor) {
            var piece = (ItemsTreeVisitorPiece<ItemsTreeOlapGroup>)visitor;
            object data;
            // Children are visited only when Enter returns true, but Leave always runs and
            // receives whatever data Enter produced.
            if (piece.Enter(this, out data)) {
                foreach (var child in Childs) {
                    child.Visit(visitor);
                }
            }
            piece.Leave(this, data);
        }

        public override TResult Visit<TResult>(ItemsTreeVisitor<TResult> visitor) {
            // The cast fails with InvalidCastException if the visitor does not implement this
            // node's piece. AggregateTraverser does implement it.
            return ((ItemsTreeVisitorPiece<ItemsTreeOlapGroup, TResult>)visitor).Visit(this);
        }

        public override bool EqualsTree(object pathPiece) {
            return false;
        }

        public override bool EqualsGroup(object groupValue) {
            return false;
        }

        /// <summary>
        /// Only the key decides a match, so two groups built with the same key count as equal. The
        /// tree, group and leaf checks above and below always return false.
        /// </summary>
        public override bool EqualsOlapGroup(long aPrimaryKeysMd5) {
            return primaryKeysMd5 == aPrimaryKeysMd5;
        }

        public override bool EqualsLeaf() {
            return false;
        }
    }

}
