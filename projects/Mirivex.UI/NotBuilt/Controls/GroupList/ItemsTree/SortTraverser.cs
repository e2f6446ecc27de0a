/*
 * Visitor that sorts the children of one container node in place. It orders them by GroupSortIndex
 * first, then by the node's own comparison over the sorted columns and the item list. Leaves need
 * no sorting, and every visit returns 0.
 */
using System.Collections.Generic;

namespace Mirivex.Controls.GroupList.ItemsTree
{
    internal class SortTraverser : ItemsTreeVisitor<int>
    {
        private readonly List<object> _items;
        private List<Column> _sortColumns;

        public SortTraverser(ColumnList columns, List<object> items)
        {
            _items = items;

            // The sort columns are captured once, in column order. Later changes to a column's
            // SortOrder are not seen by this instance.
            _sortColumns = new List<Column>();
            foreach (Column c in columns)
                if (c.SortOrder != ColumnSortOrder.None)
                    _sortColumns.Add(c);
        }

        #region ItemsTreeVisitorPiece<ItemsTreeRoot, int> Members

        public int Visit(ItemsTreeRoot item)
        {
            return SortContainer(item);
        }

        #endregion

        #region ItemsTreeVisitorPiece<ItemsTreeGroup, int> Members

        public int Visit(ItemsTreeGroup item)
        {
            return SortContainer(item);
        }

        #endregion

        #region ItemsTreeVisitorPiece<ItemsTreeSubtree, int> Members

        public int Visit(ItemsTreeSubtree item)
        {
            return SortContainer(item);
        }

        #endregion

        #region ItemsTreeVisitorPiece<ItemsTreeLeaf, int> Members

        public int Visit(ItemsTreeLeaf item)
        {
            return 0;
        }

        #endregion

        #region ItemsTreeVisitorPiece<ItemsTreeOlapGroup, int> Members

        public int Visit(ItemsTreeOlapGroup item)
        {
            return SortContainer(item);
        }

        #endregion

        public int SortContainer(ItemsTreeNodeContainer item)
        {
            // Sorts only the direct children and does not descend into them. List.Sort is not
            // stable, so nodes that compare equal may swap.
            item.Childs.Sort(ChildComparer);
            return 0;
        }

        private int ChildComparer(ItemsTreeNode x, ItemsTreeNode y)
        {
            if(x.GroupSortIndex!=y.GroupSortIndex)
                return x.GroupSortIndex.CompareTo(y.GroupSortIndex);

            return x.CompareTo(y, _sortColumns, _items);
        }
    }
}
