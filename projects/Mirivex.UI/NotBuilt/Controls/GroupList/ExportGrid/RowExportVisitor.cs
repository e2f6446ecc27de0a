/*
 * Builds a flat list of export rows by walking an items tree. Each group or subtree adds a header
 * row on Enter. It keeps that header's identifier as the tag, and on Leave it adds a summary row
 * that refers back to the header. Leaves add one data row per item, and an OLAP group adds one row
 * of its own. Rows are appended in visiting order. The group values of enclosing levels are kept
 * in per-group-index stacks, so each header row can carry the path of values above it.
 */
namespace Mirivex.Controls.GroupList.ExportGrid
{
    #region Using
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ItemsTree;
    using Sections;
    using Settings;

    #endregion

    internal class RowExportVisitor : Mirivex.Controls.GroupList.ItemsTree.ItemsTreeVisitor,
        ItemsTreeVisitorPiece<ItemsTreeRoot>,
        ItemsTreeVisitorPiece<ItemsTreeGroup>,
        ItemsTreeVisitorPiece<ItemsTreeSubtree>,
        ItemsTreeVisitorPiece<ItemsTreeLeaf>,
        ItemsTreeVisitorPiece<ItemsTreeOlapGroup>
    {
        #region Fields

        private readonly Mirivex.Controls.GroupList.Sections.ListSection _listSection;
        /// <summary>
        /// Output list supplied by the caller; every Enter and Leave appends to it, so its order
        /// matches the tree walk.
        /// </summary>
        private readonly List<GridRow> _gridRow;
        private readonly Column[] _visibleColumns;
        /// <summary>
        /// Snapshot of the section's current item list taken at construction; ItemsStart and
        /// ItemsEnd index into it.
        /// </summary>
        private readonly object[] _listItems;
        /// <summary>
        /// Maps a group index to a stack of values for that grouping level, giving the current
        /// value path down the tree.
        /// </summary>
        private readonly Dictionary<int, Stack<object>> _treePath;

        #endregion

        #region ctor

        public RowExportVisitor(Mirivex.Controls.GroupList.Sections.ListSection listSection, List<GridRow> gridRow)
        {
            _listSection = listSection;
            _gridRow = gridRow;
            _listItems = listSection.CurrentItemList.ToArray();
            _visibleColumns = _listSection.Columns.VisibleItems.ToArray();
            _treePath = new Dictionary<int, Stack<object>>();
        }
        #endregion

        public bool Enter(ItemsTreeRoot item, out object tag)
        {
            tag = null;
            return true;
        }

        public void Leave(ItemsTreeRoot item, object tag)
        {
            // The root has no header row, so its summary gets an empty group value and a null row
            // reference.
            var summRowId = new SummaryRowIdentifier(_listItems, _listSection.Columns, item.ItemsStart, item.ItemsEnd, item.Ident, "",
                null, AggregationHelper.GetStringValues(_listSection.Columns, _listSection.CurrentItemList, item), AggregationHelper.GetExcelValues(_listSection.Columns, _listSection.CurrentItemList, item));
            _gridRow.Add(summRowId.ExportRow(_visibleColumns));
        }

        public bool Enter(ItemsTreeGroup item, out object tag)
        {
            // Pushed before TreeToPath below, so the path passed to the header row includes this
            // group's own value.
            TreePush(item.GroupIndex, item.GroupValue);

            var listId = item.ItemsStart;
            var column = item.Column;
            var groupRowId = new GroupRowIdentifier(listId, _listItems, _listSection.Columns, item.GroupIndex, item.Ident,
                    item.GroupValue, _listItems[listId], TreeToPath(), column.ValueToStringConverter);

            // ItemsEnd is inclusive, as the leaf loop shows, so End is one past it; for items 3 to
            // 7, End is 8.
            groupRowId.End = item.ItemsEnd + 1;
            _gridRow.Add(groupRowId.ExportRow(_visibleColumns));
            // Passed back to Leave so the summary row can point to this header.
            tag = groupRowId;
            return true;
        }
        public void Leave(ItemsTreeGroup item, object tag)
        {
            var summRowId = new SummaryRowIdentifier(_listItems, _listSection.Columns, item.ItemsStart, item.ItemsEnd, item.Ident,
                item.GroupValue, ((GroupRowIdentifier)tag).GetRowReference(), AggregationHelper.GetStringValues(_listSection.Columns, _listSection.CurrentItemList, item),
                AggregationHelper.GetExcelValues(_listSection.Columns, _listSection.CurrentItemList, item));

            _gridRow.Add(summRowId.ExportRow(_visibleColumns));
            // Popped only after the summary row is built, keeping the stacks balanced with the
            // push in Enter.
            TreePop(item.GroupIndex);
        }

        public bool Enter(ItemsTreeSubtree item, out object tag)
        {
            // Same as the group case, except the pushed and shown value is the subtree's
            // TreePathPiece.
            TreePush(item.GroupIndex, item.TreePathPiece);

            var listId = item.ItemsStart;
            var column = item.Column;
            var groupRowId = new GroupRowIdentifier(listId, _listItems, _listSection.Columns, item.GroupIndex, item.Ident,
                    item.TreePathPiece, _listItems[listId], TreeToPath(), column.ValueToStringConverter);

            groupRowId.End = item.ItemsEnd + 1;
            _gridRow.Add(groupRowId.ExportRow(_visibleColumns));
            tag = groupRowId;
            return true;
        }
        public void Leave(ItemsTreeSubtree item, object tag)
        {
            var summRowId = new SummaryRowIdentifier(_listItems, _listSection.Columns, item.ItemsStart, item.ItemsEnd, item.Ident,
                item.TreePathPiece, ((GroupRowIdentifier)tag).GetRowReference(), AggregationHelper.GetStringValues(_listSection.Columns,
                _listSection.CurrentItemList, item), AggregationHelper.GetExcelValues(_listSection.Columns, _listSection.CurrentItemList, item));

            _gridRow.Add(summRowId.ExportRow(_visibleColumns));
            TreePop(item.GroupIndex);
        }

        public bool Enter(ItemsTreeLeaf item, out object tag)
        {
            var itemStart = item.ItemsStart;
            var itemEnd = item.ItemsEnd;
            var ident = item.Ident;

            // Inclusive range: ItemsStart 2 and ItemsEnd 4 give three data rows.
            for (var i = itemStart; i <= itemEnd; i++)
            {
                RowIdentifier row = new DataRowIdentifier(ident, _listItems[i]);
                _gridRow.Add(row.ExportRow(_visibleColumns));
            }

            tag = null;
            return true;
        }

        public void Leave(ItemsTreeLeaf item, object tag)
        {
        }

        private void TreePush(int groupIndex, object value)
        {
            // Creates the stack the first time a group index is seen; later visits reuse it.
            if (!_treePath.ContainsKey(groupIndex))
            {
                _treePath[groupIndex] = new Stack<object>();
            }

            _treePath[groupIndex].Push(value);
        }

        private void TreePop(int groupIndex)
        {
            // An index that was never pushed is ignored.
            if (_treePath.ContainsKey(groupIndex))
            {
                _treePath[groupIndex].Pop();
            }
        }

        private object[][] TreeToPath()
        {
            // Each group index is used directly as an array slot, so this relies on the indices
            // being 0 through Count-1.
            var path = new object[_treePath.Count][];

            foreach (var keyValuePair in _treePath)
            {
                path[keyValuePair.Key] = keyValuePair.Value.ToArray();

                // Stack.ToArray lists the newest value first, so reversing gives outermost-first
                // order; pushes A then B give [B, A], then [A, B].
                Array.Reverse(path[keyValuePair.Key]);
            }

            return path;
        }

        public bool Enter(ItemsTreeOlapGroup item, out object tag)
        {
            // Collects the items below the OLAP group from the list snapshot, for the single row
            // built next.
            var extractor = new ItemsExtractor(_listItems);
            item.Visit(extractor);


            var row = new OlapRowIdentifier(_listSection.Columns, item.Ident, extractor.Result,
                AggregationHelper.GetStringValues(_listSection.Columns, _listSection.CurrentItemList, item),
                AggregationHelper.GetExcelValues(_listSection.Columns, _listSection.CurrentItemList, item));

            _gridRow.Add(row.ExportRow(_visibleColumns));

            tag = null;
            // Unlike the other Enter methods, this returns false.
            return false;
        }

        public void Leave(ItemsTreeOlapGroup item, object tag)
        {
        }

    }
}
