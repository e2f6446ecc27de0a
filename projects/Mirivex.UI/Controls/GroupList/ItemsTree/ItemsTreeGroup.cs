/*
 * Represents one grouping level in the items tree: a container whose rows share the same group
 * value for one column, stored together with that column and its level index. Display, export and
 * comparison values come from the aggregates stored on the node, rendered through the column's
 * aggregator. Visit runs the children between Enter and Leave when Enter allows it, and the typed
 * Visit hands the node to the visitor's group handler.
 */
namespace Mirivex.Controls.GroupList.ItemsTree {
    using System.Collections.Generic;
    using Mirivex.Clr.Collections.Generic;


    internal class ItemsTreeGroup : ItemsTreeNodeContainer {

        public Column Column { get; private set; }
        public object GroupValue { get; private set; }
        public int GroupIndex { get; private set; }

        public ItemsTreeGroup(int groupIndex, object groupValue, Column column) {
            GroupIndex = groupIndex;
            GroupValue = groupValue;
            Column = column;
        }

        /// <summary>
        /// Sort rank among node kinds: root 0, subtree 1, group 2, leaf 100.
        /// </summary>
        public override int GroupSortIndex {
            get {
                return 2;
            }
        }

        /// <summary>
        /// The other node must also be a group, or the cast throws. Groups on different levels
        /// order by level; groups on the same level defer to SortHelper.CompareGroups with their
        /// group values.
        /// </summary>
        public override int CompareTo(ItemsTreeNode other, List<Column> sortColumns, List<object> items) {
            var o = (ItemsTreeGroup)other;

            var otherGroupValue = o.GroupValue;
            var groupValue = this.GroupValue;
            if (GroupIndex != o.GroupIndex) {
                return GroupIndex.CompareTo(o.GroupIndex);
            } 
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
            var piece = (ItemsTreeVisitorPiece<ItemsTreeGroup>)visitor;
            object data;
            if (piece.Enter(this, out data)) {
                foreach (var child in Childs) {
                    child.Visit(visitor);
                }
            }
            // Leave runs even when Enter declined the children, so every Enter is paired with a
            // Leave.
            piece.Leave(this, data);
        }

        public override TResult Visit<TResult>(ItemsTreeVisitor<TResult> visitor) {
            return ((ItemsTreeVisitorPiece<ItemsTreeGroup, TResult>)visitor).Visit(this);
        }

        public override bool EqualsTree(object pathPiece) {
            return false;
        }

        /// <summary>
        /// object.Equals treats two nulls as equal, so rows with a null group value share one
        /// group.
        /// </summary>
        public override bool EqualsGroup(object groupValue) {
            return object.Equals(GroupValue, groupValue);
        }

        public override bool EqualsOlapGroup(long primaryKeysMd5) {
            return false;
        }

        public override bool EqualsLeaf() {
            return false;
        }

        public override string ToString() {
            return string.Format("Group[{0}]", GroupIndex);
        }
    }

}
