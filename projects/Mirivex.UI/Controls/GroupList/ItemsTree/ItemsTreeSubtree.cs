/*
 * One step of a hierarchical key path in the items tree. The tree builder creates one subtree per
 * path key, nested, so a path of N keys becomes N levels that all carry the same group index and
 * column. Matching uses object.Equals on the key, so a null key from an empty path matches other
 * null keys. Display and compare values come from the stored aggregates. Sorting works like a
 * group's: first by level index, then through SortHelper.CompareGroups.
 */
namespace Mirivex.Controls.GroupList.ItemsTree {
    using System;
    using System.Collections.Generic;
    using Mirivex.Clr.Collections.Generic;
    using Mirivex.Clr.GeneratedEquals;

    internal class ItemsTreeSubtree : ItemsTreeNodeContainer {

        public Column Column { get; private set; }
        public IComparable TreePathPiece { get; private set; }

        public int GroupIndex { get; private set; }

        public ItemsTreeSubtree(IComparable treePathPiece, int groupIndex, Column column) {
            TreePathPiece = treePathPiece;
            GroupIndex = groupIndex;
            Column = column;
        }

        /// <summary>
        /// Ranks between the root (0) and groups (2).
        /// </summary>
        public override int GroupSortIndex {
            get {
                return 1;
            }
        }

        /// <summary>
        /// The other node must also be a subtree, or the cast throws.
        /// </summary>
        public override int CompareTo(ItemsTreeNode other, List<Column> sortColumns, List<object> items) {
            var o = (ItemsTreeSubtree)other;
            if (GroupIndex != o.GroupIndex) {
                return GroupIndex.CompareTo(o.GroupIndex);
            }

            var otherGroupValue = o.TreePathPiece;
            var groupValue = this.TreePathPiece;

            // Path keys act as the group values, so siblings are ordered by the other sort
            // columns' aggregates first and then by key.
            return SortHelper.CompareGroups(Column, sortColumns, items, this, o, groupValue, otherGroupValue);
        }

        public override object GetValueForCompare(List<object> items, Column c) {
            return GetAggregation(c);
        }

        public override object GetValueExcel(List<object> items, Column c) {
            if (c.Aggregator != null) {
                return c.Aggregator.AsExcel(GetAggregation(c));
            }
            return null;
        }

        public override string GetValueString(List<object> items, Column c) {
            if (c.Aggregator != null) {
                return c.Aggregator.AsString(GetAggregation(c));
            }
            return "";
        }

        public override void Visit(ItemsTreeVisitor visitor) {
            var piece = (ItemsTreeVisitorPiece<ItemsTreeSubtree>)visitor;
            object data;
            if (piece.Enter(this, out data)) {
                foreach (var child in Childs) {
                    child.Visit(visitor);
                }
            }
            piece.Leave(this, data);
        }

        public override TResult Visit<TResult>(ItemsTreeVisitor<TResult> visitor) {
            return ((ItemsTreeVisitorPiece<ItemsTreeSubtree, TResult>)visitor).Visit(this);
        }

        /// <summary>
        /// Only subtree nodes can answer true here, so FindSubtreeChild never returns a group or a
        /// leaf.
        /// </summary>
        public override bool EqualsTree(object pathPiece) {
            return object.Equals(TreePathPiece, pathPiece);
        }

        public override bool EqualsGroup(object groupValue) {
            return false;
        }

        public override bool EqualsOlapGroup(long primaryKeysMd5) {
            return false;
        }

        public override bool EqualsLeaf() {
            return false;
        }

        public override string ToString() {
            return string.Format("Tree[{0}]", TreePathPiece);
        }
    }

}
