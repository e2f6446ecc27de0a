/*
 * Leaf of the items tree that holds an inclusive range of row indexes into the shared row list
 * rather than the rows themselves. Its display, export and compare values read the column from the
 * last row of the range, and it carries no aggregates. Leaves are ordered by where their range
 * starts. A visitor sees a leaf as Enter followed by Leave, with no children.
 */
namespace Mirivex.Controls.GroupList.ItemsTree {
    using System.Collections.Generic;
    using Mirivex.Clr.Collections.Generic;
    using System;

    internal class ItemsTreeLeaf : ItemsTreeNode {

        public ItemsTreeNodeContainer Parent { get; set; }
        public int ItemsStart { get; set; }
        public int ItemsEnd { get; set; }

        public int GroupSortIndex {
            get {
                return 100;
            }
        }

        /// <summary>
        /// One level deeper than its parent container.
        /// </summary>
        public int Ident {
            get {
                return Parent.Ident + 1;
            }
        }

        public ItemsTreeLeaf(ItemsTreeNodeContainer parent, int itemsStart, int itemsEnd) {
            ItemsStart = itemsStart;
            ItemsEnd = itemsEnd;
            Parent = parent;
        }

        public ItemsTreeLeaf(ItemsTreeNodeContainer parent, int itemsIndex) {
            ItemsStart = itemsIndex;
            ItemsEnd = itemsIndex;
            Parent = parent;
        }

        /// <summary>
        /// Widens the range to include itemIndex, treating -1 at either end as unset. For [3:5],
        /// attaching 6 gives [3:6] and then attaching 2 gives [2:6]; an index already inside leaves
        /// the range unchanged.
        /// </summary>
        public void AttachItemIndex(int itemIndex) {
            if (ItemsStart == -1 || itemIndex < ItemsStart) {
                ItemsStart = itemIndex;
            }
            if (ItemsEnd == -1 || itemIndex > ItemsEnd) {
                ItemsEnd = itemIndex;
            }
        }

        public object GetAggregation(Column c) {
            return null;
        }

        public object GetValueForCompare(List<object> items, Column c) {
            // Reads from the last row of the range, ItemsEnd.
            return c.ColumnItemAccessor(items[ItemsEnd]);
        }

        public object GetValueExcel(List<object> items, Column c) {
            return c.ColumnItemAccessor(items[ItemsEnd]);
        }

        public string GetValueString(List<object> items, Column c) {
            // A null column value becomes an empty string.
            return Convert.ToString(c.ColumnItemAccessor(items[ItemsEnd]) ?? "");
        }

        public void Visit(ItemsTreeVisitor visitor) {
            var piece = (ItemsTreeVisitorPiece<ItemsTreeLeaf>)visitor;
            object data;
            // Enter's answer is not checked, since a leaf has no children to skip.
            piece.Enter(this, out data);
            piece.Leave(this, data);
        }

        public TResult Visit<TResult>(ItemsTreeVisitor<TResult> visitor) {
            return ((ItemsTreeVisitorPiece<ItemsTreeLeaf, TResult>)visitor).Visit(this);
        }

        public bool EqualsTree(object pathPiece) {
            return false;
        }

        public bool EqualsOlapGroup(long primaryKeysMd5) {
            return false;
        }

        public bool EqualsGroup(object groupValue) {
            return false;
        }

        public bool EqualsLeaf() {
            return true;
        }

        /// <summary>
        /// Leaf order follows row order: a leaf starting at row 2 sorts before one starting at row
        /// 5.
        /// </summary>
        public int CompareTo(ItemsTreeNode other, List<Column> sortColumns, List<object> items) {
            var o = (ItemsTreeLeaf)other;
            return ItemsStart.CompareTo(o.ItemsStart);
        }

        public void GroupSort() {
        }

        public override string ToString() {
            return string.Format("Items[{0}:{1}]", ItemsStart, ItemsEnd);
        }
    }

}
