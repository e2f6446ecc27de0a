/*
 * Builds an items tree one row at a time. Add walks down from a container through one level per
 * group column, reusing a child whose key matches or appending a new one. It can then add one more
 * level keyed by a hash of chosen column values, and finally records the row index in a leaf under
 * the node it reached. Leaves hold inclusive index ranges, and a new row joins or merges the
 * leaves whose ranges it touches, so consecutive rows on the same path share one leaf.
 */
namespace Mirivex.Controls.GroupList.ItemsTree {
    using System;
    using System.Collections.Generic;
    using Mirivex.Clr.CryptoAlgorithms;
    using Mirivex.Clr.Collections.Generic;
    using System.Linq;

    internal class ItemsTreeConstructor {

        /// <summary>
        /// Example: with group columns region and city, row 7 with values N and A goes root, then
        /// Group N, then Group A, then a leaf; a later row 8 with the same values extends that leaf
        /// to [7:8]. A column with a hierarchical accessor instead adds one subtree level per key
        /// in the row's path.
        /// </summary>
        public void Add(ItemsTreeNodeContainer node, bool olap, List<Column> columnsForOlap, Column[] groupColumns, int itemIndex, object item) {
            var current = node;

            for (var index = 0; index < groupColumns.Length; index++) {
                if (groupColumns[index].ColumnHierarhicalItemAccessor != null) {
                    var keyPath = groupColumns[index].ColumnHierarhicalItemAccessor(item);
                    if (keyPath == null || keyPath.Count == 0) {
                        // A missing or empty path still places the row under one subtree whose key
                        // is null, so every row passes through at least one level for this column.
                        keyPath = new List<IComparable> { null };
                    }
                    for (int i = 0; i < keyPath.Count; i++) {
                        var keyPathChild = FindSubtreeChild(current, keyPath[i]);
                        if (keyPathChild == null) {
                            keyPathChild = new ItemsTreeSubtree(keyPath[i], index, groupColumns[index]);
                            current.AddChild(keyPathChild);
                        }
                        current = keyPathChild;
                    }
                } else {
                    var groupValue = groupColumns[index].GroupItemAccessor(item);
                    var groupChild = FindGroupChild(current, groupValue);
                    if (groupChild == null) {
                        groupChild = new ItemsTreeGroup(index, groupValue, groupColumns[index]);
                        current.AddChild(groupChild);
                    }
                    current = groupChild;
                }
            }

            if (olap) {
                var primaryKeys = new List<object>();
                foreach (var c in columnsForOlap) {
                    primaryKeys.Add(c.ColumnItemAccessor(item));
                }
                // Values are joined with underscores and nulls are written as "null", so rows with
                // equal key values give the same string and hash.
                var keysString = string.Join("_", primaryKeys.Select(x => x == null ? "null" : x.ToString()));
                var primaryKeysMd5 = keysString.CreateMd5();
                var olapChild = FindOlapGroupChild(current, primaryKeysMd5);
                if (olapChild == null) {
                    olapChild = new ItemsTreeOlapGroup(primaryKeysMd5);
                    current.AddChild(olapChild);
                }
                current = olapChild;
            }

            AddToLeafSubnode(current, itemIndex);
        }

        private void AddToLeafSubnode(ItemsTreeNodeContainer container, int itemIndex) {
            var leafSubnodes = new List<ItemsTreeLeaf>();

            foreach (var node in container.Childs) {
                if (node.EqualsLeaf()) {
                    var leaf = (ItemsTreeLeaf)node;
                    // A leaf qualifies when the index lies inside its range or right next to it:
                    // for [3:5], indexes 2 through 6 match.
                    if (itemIndex <= (leaf.ItemsEnd + 1) && itemIndex >= (leaf.ItemsStart - 1)) {
                        leafSubnodes.Add(leaf);
                    }
                }
            }

            // Two or more touching leaves means the new row bridges them. For example, [0:2] and
            // [4:5] with row 3 are removed and replaced by one leaf [0:5].
            if (leafSubnodes.Count > 1) {
                var min = leafSubnodes[0].ItemsStart;
                var max = leafSubnodes[0].ItemsEnd;
                foreach (var subnode in leafSubnodes) {
                    if (subnode.ItemsEnd > max) {
                        max = subnode.ItemsEnd;
                    }
                    if (subnode.ItemsStart < min) {
                        min = subnode.ItemsStart;
                    }
                    container.Childs.Remove(subnode);
                }
                // Added straight to Childs, with the parent set through the constructor rather
                // than through AddChild.
                var summarySubnode = new ItemsTreeLeaf(container, min, max) { ItemsStart = min, ItemsEnd = max };
                summarySubnode.AttachItemIndex(itemIndex);
                container.Childs.Add(summarySubnode);
            } else if (leafSubnodes.Count == 1) {
                leafSubnodes[0].AttachItemIndex(itemIndex);
            } else if (leafSubnodes.Count == 0) {
                // When no leaf touches the index, the row starts its own one-row leaf.
                var leaf = new ItemsTreeLeaf(container, itemIndex);
                container.Childs.Add(leaf);
            }
        }

        /// <summary>
        /// Returns the first child whose equality test matches. Only the matching node kind can
        /// answer true, so groups, subtrees and hashed groups never match each other.
        /// </summary>
        private ItemsTreeNodeContainer FindGroupChild(ItemsTreeNodeContainer container, object groupValue) {
            foreach (var node in container.Childs) {
                if (node.EqualsGroup(groupValue)) {
                    return (ItemsTreeNodeContainer)node;
                }
            }
            return null;
        }

        private ItemsTreeNodeContainer FindOlapGroupChild(ItemsTreeNodeContainer container, long keysValuesMd5) {
            foreach (var node in container.Childs) {
                if (node.EqualsOlapGroup(keysValuesMd5)) {
                    return (ItemsTreeNodeContainer)node;
                }
            }
            return null;
        }

        private ItemsTreeNodeContainer FindSubtreeChild(ItemsTreeNodeContainer container, object path) {
            foreach (var node in container.Childs) {
                if (node.EqualsTree(path)) {
                    return (ItemsTreeNodeContainer)node;
                }
            }
            return null;
        }

    }

}
