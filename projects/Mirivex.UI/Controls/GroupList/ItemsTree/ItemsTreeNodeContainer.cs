/*
 * Base for tree nodes that hold children: the root, group, subtree and hashed-group nodes. Its row
 * range is not stored but computed from the children on every read, so it always follows the
 * leaves below. Aggregates are set from outside as a value list plus a column-to-slot map, and
 * GetAggregation finds a column's value through that map. Subclasses supply display, compare,
 * visit and key-matching behaviour.
 */
namespace Mirivex.Controls.GroupList.ItemsTree {
    using System;
    using System.Collections.Generic;
    using Mirivex.Clr.Collections.Generic;

    internal abstract class ItemsTreeNodeContainer : ItemsTreeNode {

        public ItemsTreeNodeContainer Parent { get; set; }
        public List<ItemsTreeNode> Childs { get; set; }

        public int ItemsStart {
            get {
                return CalculateItemsStart();
            }
        }

        public int ItemsEnd {
            get {
                return CalculateItemsEnd();
            }
        }

        public Dictionary<Column, int> AggragationColumnToIndexMap;
        public List<object> AggregationValues;
        public abstract int GroupSortIndex { get; }

        /// <summary>
        /// Counts ancestors by following Parent links: the root has 0 and its children have 1.
        /// </summary>
        public int Ident {
            get {
                var result = 0;
                ItemsTreeNode current = Parent;
                while (current != null) {
                    result++;
                    current = current.Parent;
                }
                return result;
            }
        }

        protected ItemsTreeNodeContainer() {
            Childs = new List<ItemsTreeNode>();
            Parent = null;
        }

        /// <summary>
        /// Recomputed recursively through the children on every read. An empty container gives 0
        /// here and -1 from CalculateItemsEnd, an empty range. Otherwise, children [4:6] and [2:3]
        /// give start 2 and end 6.
        /// </summary>
        private int CalculateItemsStart() {
            if (Childs.Count == 0) {
                return 0;
            }
            var result = int.MaxValue;
            foreach (var child in Childs) {
                result = Math.Min(result, child.ItemsStart);
            }
            return result;
        }

        private int CalculateItemsEnd() {
            if (Childs.Count == 0) {
                return -1;
            }
            var result = int.MinValue;
            foreach (var child in Childs) {
                result = Math.Max(result, child.ItemsEnd);
            }
            return result;
        }

        /// <summary>
        /// Sets the parent link before adding the child; Ident on containers and leaves depends on
        /// that link.
        /// </summary>
        public void AddChild(ItemsTreeNode group) {
            group.Parent = this;
            Childs.Add(group);
        }

        /// <summary>
        /// Returns null until aggregates have been stored. After that, asking for a column outside
        /// the map throws ApplicationException.
        /// </summary>
        public object GetAggregation(Column c) {
            if (AggragationColumnToIndexMap == null) {
                return null;
            }
            if (!AggragationColumnToIndexMap.ContainsKey(c)) {
                throw new ApplicationException(String.Format("TreeNode does not have aggregation info for this column {0}", c.Name));
            }
            return AggregationValues[AggragationColumnToIndexMap[c]];
        }

        public abstract object GetValueExcel(List<object> items, Column c);
        public abstract string GetValueString(List<object> items, Column c);
        public abstract void Visit(ItemsTreeVisitor visitor);
        public abstract TResult Visit<TResult>(ItemsTreeVisitor<TResult> visitor);

        public abstract bool EqualsTree(object pathPiece);
        public abstract bool EqualsGroup(object groupValue);
        public abstract bool EqualsOlapGroup(long primaryKeysMd5);
        public abstract bool EqualsLeaf();
        public abstract int CompareTo(ItemsTreeNode other, List<Column> sortColumns, List<object> items);
        public abstract object GetValueForCompare(List<object> items, Column c);
    }

}
