/*
 * Defines value-like keys that stand in for rows in equality checks, and a visitor that flattens
 * the items tree into the ordered row list used by the list section. RowInformationFiller emits a
 * group row on entering a group or subtree, descends only if that group is expanded, and adds a
 * summary row on leaving. Leaves add one data row per item, an OLAP group adds one row for all its
 * items, and the root adds its summary last. Each row goes through HandleSyncing with the index it
 * is about to take, so tracked rows and selections follow it. _treePath holds the group values
 * currently entered at each level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Controls.GroupList.ItemsTree;

namespace Mirivex.Controls.GroupList.Sections
{
    //Immutable identification for a RowIdentifier and is used for references within ListSection. Directly copies the hashing and
    //equals functions fromthe RowIdentifiers. This allows holding a reference to a row without holding the actual RowIdentifier.
    public abstract class RowIdentifierReference
    {
        public abstract override bool Equals(object obj);

        public abstract override int GetHashCode();
    }

    internal class DataRowIdentifierReference : RowIdentifierReference
    {
        private object _item;

        public DataRowIdentifierReference(object item)
        {
            _item = item;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Exact type match, so two different reference subclasses are never equal even if
            // their data match.
            if (GetType() != obj.GetType())
                return false;
            var that = (DataRowIdentifierReference) obj;

            // With two arguments this resolves to the static object.Equals, which treats two nulls
            // as equal and otherwise defers to the item's own Equals.
            return Equals(_item, that._item);
        }

        public override int GetHashCode()
        {
            return _item.GetHashCode();
        }
    }

    internal class OlapRowIdentifierReference : RowIdentifierReference
    {
        /// <summary>
        /// Same list instance the OLAP row identifier passes in; it is stored, not copied.
        /// </summary>
        private readonly List<object> items;

        public OlapRowIdentifierReference(List<object> items)
        {
            this.items = items; 
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (GetType() != obj.GetType())
                return false;
            var that = (OlapRowIdentifierReference) obj;

            return Mirivex.Clr.Equaler.CollectionsEquivalent(items, that.items);
        }

        public override int GetHashCode()
        {
            return Mirivex.Clr.Hasher.CollectionHashCode(items);
        }
    }

    /// <summary>
    /// Keys a group row by its full path of group values per level, stored as strings so equality
    /// does not depend on the value types.
    /// </summary>
    internal class GroupRowIdentifierReference : RowIdentifierReference
    {
        public string[][] GroupPath { get; private set; }

        public GroupRowIdentifierReference(object[][] rawGroupPath)
        {
            CreateGroupPathFromRaw(rawGroupPath);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (GetType() != obj.GetType())
                return false;
            var that = (GroupRowIdentifierReference) obj;

            if (!CompareGroupPath(GroupPath, that.GroupPath))
                return false;
            return true;
        }

        /// <summary>
        /// Paths match only with the same number of levels, the same count per level and
        /// ordinal-equal strings in each slot; e.g. [["A"],["x","y"]] equals itself but not
        /// [["A"],["x"]].
        /// </summary>
        private static bool CompareGroupPath(string[][] source, string[][] other)
        {
            if (source.Length != other.Length)
                return false;
            for (int i = 0; i < source.Length; i++)
            {
                if (source[i].Length != other[i].Length)
                    return false;
                for (int j = 0; j < source[i].Length; j++)
                {
                    if (! Equals(source[i][j], other[i][j]))
                        return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            // Folds every piece across all levels into one value with a multiply-by-397 then XOR
            // step, since multiplication binds first. Level boundaries are not mixed in, so
            // [[a],[b]] and [[a,b]] hash alike, which is allowed because they compare unequal by
            // length.
            var result = -1;
            foreach (var item in GroupPath)
            {
                foreach (var piece in item)
                {
                    result = result * 397 ^ piece.GetHashCode();
                }
            }
            return result;
        }

        private void CreateGroupPathFromRaw(object[][] rawGroupPath)
        {
            GroupPath = new string[rawGroupPath.Length][];
            // Convert.ToString turns each value into its string form and a null into an empty
            // string, so 5 and "5", or null and "", end up in the same key.
            for (int i = 0; i < rawGroupPath.Length; i++)
                GroupPath[i] = Array.ConvertAll(rawGroupPath[i], x => Convert.ToString(x));

        }
    }

    /// <summary>
    /// Keys a summary row by the reference of the group it closes; when the parent reference is
    /// null, any two such references compare equal and hash to 0.
    /// </summary>
    internal class SummaryRowIdentifierReference : RowIdentifierReference
    {
        private RowIdentifierReference _parentGroupReference;

        public SummaryRowIdentifierReference(RowIdentifierReference parentGroupReference)
        {
            _parentGroupReference = parentGroupReference;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (GetType() != obj.GetType())
                return false;
            var that = (SummaryRowIdentifierReference) obj;

            if (_parentGroupReference == null && that._parentGroupReference == null)
                return true;

            return Equals(_parentGroupReference, that._parentGroupReference);
        }

        public override int GetHashCode()
        {
            if (_parentGroupReference != null)
                return _parentGroupReference.GetHashCode();
            return 0;
        }
    }

    /// <summary>
    /// Visitor for converting the ItemsTree tree to a flat list of rows. Also handles and takes in accord the expanded/collapsed state of 
    /// GroupRowIdentifier rows. Also it discovers new rows that have become visible and checks if they were selected inthe past and
    ///  inserts them as new into the updated selection result. 
    /// </summary>
    internal class RowInformationFiller : ItemsTreeVisitor,
        ItemsTreeVisitorPiece<ItemsTreeRoot>,
        ItemsTreeVisitorPiece<ItemsTreeGroup>,
        ItemsTreeVisitorPiece<ItemsTreeSubtree>,
        ItemsTreeVisitorPiece<ItemsTreeLeaf>,
        ItemsTreeVisitorPiece<ItemsTreeOlapGroup>
    {
        private ListSection _listSection;
        private List<RowIdentifier> _rowInformation;
        /// <summary>
        /// Rows whose Position is rewritten to the index their matching row takes in the new list;
        /// null entries are skipped.
        /// </summary>
        private ListSection.PositionedRowIdentifier[] _trackableItems;
        /// <summary>
        /// Receives each newly emitted row that the list section currently reports as selected,
        /// paired with its new index.
        /// </summary>
        private List<ListSection.PositionedRowIdentifier> _newSelection;
        /// <summary>
        /// Snapshot of the current item list taken at construction; every ItemsStart or ItemsEnd
        /// index is resolved against it.
        /// </summary>
        private object[] _listItems;
        /// <summary>
        /// Per group level, a stack of the values of the groups currently entered at that level.
        /// </summary>
        private Dictionary<int, Stack<object>> _treePath;


        public RowInformationFiller(ListSection listSection, List<RowIdentifier> rowInformation, ListSection.PositionedRowIdentifier[] trackableItems, List<ListSection.PositionedRowIdentifier> newSelection)
        {
            _listSection = listSection;
            _rowInformation = rowInformation;
            _trackableItems = trackableItems;
            _newSelection = newSelection;
            _listItems = listSection.CurrentItemList.ToArray();
            _treePath = new Dictionary<int, Stack<object>>();
        }

        public bool Enter(ItemsTreeRoot item, out object tag)
        {
            tag = null;
            return true;
        }
        public void Leave(ItemsTreeRoot item, object tag)
        {
            // Built in Leave rather than Enter so the root summary comes after every other row; it
            // passes null where group summaries pass their group's reference.
            var ri = new SummaryRowIdentifier(_listItems, _listSection.Columns, item.ItemsStart, item.ItemsEnd, item.Ident,
                "", null, AggregationHelper.GetStringValues(_listSection.Columns, _listSection.CurrentItemList, item),
                 AggregationHelper.GetExcelValues(_listSection.Columns, _listSection.CurrentItemList, item));
            HandleSyncing(ri, _rowInformation.Count, _trackableItems, _newSelection);
            _rowInformation.Add(ri);
        }

        public bool Enter(ItemsTreeGroup item, out object tag)
        {
            // Pushed before building the row so TreeToPath already includes this group's own
            // value.
            TreePush(item.GroupIndex, item.GroupValue);

            var firstItemIndex = item.ItemsStart;
            var groupColumn = item.Column;
            var ri = new GroupRowIdentifier(firstItemIndex, _listItems, _listSection.Columns, item.GroupIndex, item.Ident,
                                            item.GroupValue, _listItems[firstItemIndex], TreeToPath(),
                                            groupColumn.ValueToStringConverter);
            // ItemsEnd is inclusive, so End is one past the last item; e.g. items 3 to 7 give End
            // 8.
            ri.End = item.ItemsEnd + 1;
            HandleSyncing(ri, _rowInformation.Count, _trackableItems, _newSelection);
            _rowInformation.Add(ri);
            // The return value tells the traversal whether to visit children, so a collapsed group
            // contributes only this header row.
            var enterChild = _listSection.GetGroupState(ri) == ListSection.GroupState.Expanded;
            // Handing the row to Leave lets it query the expansion state for the same identifier.
            tag = ri;
            return enterChild;
        }
        public void Leave(ItemsTreeGroup item, object tag)
        {
            // A summary row is emitted only for an expanded group, after all its children; the
            // path is popped either way so sibling groups see the right path.
            if (_listSection.GetGroupState((GroupRowIdentifier)tag) == ListSection.GroupState.Expanded)
            {
                var ri = new SummaryRowIdentifier(_listItems, _listSection.Columns, item.ItemsStart, item.ItemsEnd, item.Ident, item.GroupValue, ((GroupRowIdentifier)tag).GetRowReference(),
                    AggregationHelper.GetStringValues(_listSection.Columns, _listSection.CurrentItemList, item),
                    AggregationHelper.GetExcelValues(_listSection.Columns, _listSection.CurrentItemList, item));
                HandleSyncing(ri, _rowInformation.Count, _trackableItems, _newSelection);
                _rowInformation.Add(ri);
            }
            TreePop(item.GroupIndex);
        }

        public bool Enter(ItemsTreeSubtree item, out object tag)
        {
            // Same flow as a group, with TreePathPiece as the value at this level.
            TreePush(item.GroupIndex, item.TreePathPiece);

            var firstItemIndex = item.ItemsStart;
            var groupColumn = item.Column;
            var ri = new GroupRowIdentifier(firstItemIndex, _listItems, _listSection.Columns, item.GroupIndex, item.Ident,
                                            item.TreePathPiece, _listItems[firstItemIndex], TreeToPath(),
                                            groupColumn.ValueToStringConverter);
            ri.End = item.ItemsEnd + 1;
            HandleSyncing(ri, _rowInformation.Count, _trackableItems, _newSelection);
            _rowInformation.Add(ri);
            var enterChild = _listSection.GetGroupState(ri) == ListSection.GroupState.Expanded;
            tag = ri;
            return enterChild;
        }
        public void Leave(ItemsTreeSubtree item, object tag)
        {
            if (_listSection.GetGroupState((GroupRowIdentifier)tag) == ListSection.GroupState.Expanded)
            {
                var ri = new SummaryRowIdentifier(_listItems, _listSection.Columns, item.ItemsStart, item.ItemsEnd, item.Ident, item.TreePathPiece, ((GroupRowIdentifier)tag).GetRowReference(),
                    AggregationHelper.GetStringValues(_listSection.Columns, _listSection.CurrentItemList, item),
                    AggregationHelper.GetExcelValues(_listSection.Columns, _listSection.CurrentItemList, item));
                HandleSyncing(ri, _rowInformation.Count, _trackableItems, _newSelection);
                _rowInformation.Add(ri);
            }
            TreePop(item.GroupIndex);
        }

        public bool Enter(ItemsTreeLeaf item, out object tag)
        {
            var startItem = item.ItemsStart;
            var endItem = item.ItemsEnd;
            var ident = item.Ident;
            // Inclusive range: ItemsStart 2 and ItemsEnd 4 add three data rows.
            for (var youItem = startItem; youItem <= endItem; ++youItem)
            {
                var ri = new DataRowIdentifier(ident, _listItems[youItem]);
                HandleSyncing(ri, _rowInformation.Count, _trackableItems, _newSelection);
                _rowInformation.Add(ri);
            }
            tag = null;
            return true;
        }
        public void Leave(ItemsTreeLeaf item, object tag)
        {
            // nothing to do here
        }

        /// <summary>
        /// Moves tracked rows that match this row to its new position and carries its selection over into the new selection.
        /// </summary>
        private void HandleSyncing(RowIdentifier ri, int newPosition, ListSection.PositionedRowIdentifier[] trackableItems, List<ListSection.PositionedRowIdentifier> newSelection)
        {
            // Called with the list count before the row is added, so newPosition is the index the
            // row will occupy.
            foreach (var item in trackableItems)
            {
                // Every tracked entry equal to this row is moved, not only the first; the
                // selection check below is likewise matched by equality, so a row rebuilt for the
                // same items keeps its selected state at its new index.
                if (item != null && ri.Equals(item.RowIdentifier))
                    item.Position = newPosition;
            }

            // see if this item was selected
            if (_listSection.SelectedItems.Contains(ri))
                newSelection.Add(new ListSection.PositionedRowIdentifier(ri, newPosition));
        }

        private void TreePush(int groupIndex, object value)
        {
            // Stacks are created lazily the first time a level is seen and stay in the dictionary
            // after they are emptied.
            if (!_treePath.ContainsKey(groupIndex))
                _treePath[groupIndex] = new Stack<object>();
            _treePath[groupIndex].Push(value);
        }

        private void TreePop(int groupIndex)
        {
            // Popping a level that was never pushed is ignored.
            if (_treePath.ContainsKey(groupIndex))
                _treePath[groupIndex].Pop();
        }

        private object[][] TreeToPath()
        {
            // Levels are used as array indexes, so the group indexes pushed so far must be exactly
            // 0 through Count minus 1.
            var result = new object[_treePath.Count][];
            foreach (var item in _treePath)
            {
                result[item.Key] = item.Value.ToArray();
                // Stack.ToArray lists the newest value first, so reversing restores entry order;
                // e.g. pushing A then B at level 0 yields [A, B]. A level whose stack is empty
                // gives an empty array.
                Array.Reverse(result[item.Key]);
            }
            return result;
        }

        public bool Enter(ItemsTreeOlapGroup item, out object tag)
        {
            // A separate visitor walks this group's subtree to gather the items of all its leaves,
            // in visit order.
            var visitor = new ItemsExtractor(_listItems);
            item.Visit(visitor);

            var ri = new OlapRowIdentifier(_listSection.Columns, item.Ident, visitor.Result,
                AggregationHelper.GetStringValues(_listSection.Columns, _listSection.CurrentItemList, item),
                AggregationHelper.GetExcelValues(_listSection.Columns, _listSection.CurrentItemList, item));
            HandleSyncing(ri, _rowInformation.Count, _trackableItems, _newSelection);
            _rowInformation.Add(ri);
            tag = null;
            // Returning false stops this visitor from descending, so the OLAP group shows as one
            // row however many items it holds.
            return false;
        }

        public void Leave(ItemsTreeOlapGroup item, object tag)
        {
        }
    }

    /// <summary>
    /// Collects items by entering every node and appending each leaf's inclusive item range to
    /// Result; it emits no rows and keeps no other state.
    /// </summary>
    class ItemsExtractor: ItemsTreeVisitor,
          ItemsTreeVisitorPiece<ItemsTreeRoot>,
          ItemsTreeVisitorPiece<ItemsTreeGroup>,
          ItemsTreeVisitorPiece<ItemsTreeSubtree>,
          ItemsTreeVisitorPiece<ItemsTreeLeaf>,
          ItemsTreeVisitorPiece<ItemsTreeOlapGroup>
    {
        private readonly object[] items;
        /// <summary>
        /// Appended to across the whole walk, so each group needs a new extractor to start from an
        /// empty list.
        /// </summary>
        public List<object> Result = new List<object>();

        public ItemsExtractor(object[] items)
        {
            this.items = items;
        }

        public bool Enter(ItemsTreeRoot item, out object tag)
        {
            tag = null;
            return true;
        }

        public void Leave(ItemsTreeRoot item, object tag)
        {
        }

        public bool Enter(ItemsTreeGroup item, out object tag)
        {
            tag = null;
            return true;
        }

        public void Leave(ItemsTreeGroup item, object tag)
        {
        }

        public bool Enter(ItemsTreeSubtree item, out object tag)
        {
            tag = null;
            return true;
        }

        public void Leave(ItemsTreeSubtree item, object tag)
        {
        }

        public bool Enter(ItemsTreeLeaf item, out object tag)
        {
            var startItem = item.ItemsStart;
            var endItem = item.ItemsEnd;
            for (var youItem = startItem; youItem <= endItem; ++youItem)
            {
                Result.Add(items[youItem]);
            }
            tag = null;
            return true;
        }

        public void Leave(ItemsTreeLeaf item, object tag)
        {
        }

        public bool Enter(ItemsTreeOlapGroup item, out object tag)
        {
            tag = null;
            return true;
        }

        public void Leave(ItemsTreeOlapGroup item, object tag)
        {
        }
    }
}
