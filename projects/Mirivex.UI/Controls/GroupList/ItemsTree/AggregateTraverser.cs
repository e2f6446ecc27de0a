/*
 * Computes per-column aggregate values for every container node of an items tree in one
 * depth-first pass and stores them on each node. Each Visit returns a list with one slot per
 * column. Leaves fold their own row range; containers visit their children first and combine the
 * lists those children return, so results flow bottom-up. Rows seen by leaves are appended to a
 * shared list in visiting order, which lets a container pick out exactly its own rows for value
 * updaters. Columns without an aggregator get the value of the node's first row, and distinct-mode
 * columns are refolded over all of a container's rows instead of being combined from child
 * results.
 */
namespace Mirivex.Controls.GroupList.ItemsTree {
    using System.Collections.Generic;
    using System.Linq;

    internal class AggregateTraverser : ItemsTreeVisitor<List<object>>,
        ItemsTreeVisitorPiece<ItemsTreeRoot, List<object>>,
        ItemsTreeVisitorPiece<ItemsTreeGroup, List<object>>,
        ItemsTreeVisitorPiece<ItemsTreeSubtree, List<object>>,
        ItemsTreeVisitorPiece<ItemsTreeLeaf, List<object>>,
        ItemsTreeVisitorPiece<ItemsTreeOlapGroup, List<object>> {

        /// <summary>
        /// Row list that every node's ItemsStart and ItemsEnd index into; it is only read here.
        /// </summary>
        private readonly List<object> items;
        /// <summary>
        /// Maps each column to its slot in every result list. It is filled once in column order, so
        /// the first column gets slot 0, the next slot 1, and so on.
        /// </summary>
        private Dictionary<Column, int> aggregatorIndexMap;
        /// <summary>
        /// Rows of the leaves in visiting order, so the rows under a container are those added
        /// while its children were visited.
        /// </summary>
        private readonly List<object> visitedRows = new List<object>();

        public AggregateTraverser(ColumnList columns, List<object> items) {
            this.items = items;
            aggregatorIndexMap = new Dictionary<Column, int>();
            var index = 0;
            foreach (Column c in columns) {
                aggregatorIndexMap[c] = index++;
            }
        }

        public List<object> Visit(ItemsTreeRoot item) {
            return AggregateContainer(item);
        }

        public List<object> Visit(ItemsTreeGroup item) {
            return AggregateContainer(item);
        }

        public List<object> Visit(ItemsTreeSubtree item) {
            return AggregateContainer(item);
        }

        /// <summary>
        /// Starts from empty accumulators, with null for columns that have no aggregator. It folds
        /// every row of the leaf's range, fills in the non-aggregated columns, and finally lets
        /// column updaters replace their slots with a value computed over this leaf's rows.
        /// </summary>
        public List<object> Visit(ItemsTreeLeaf item) {
            var result = aggregatorIndexMap.Keys.Select(c => {
                if (c.Aggregator == null) {
                    return null;
                }
                return c.Aggregator.GetEmptyAccumulator();
            }).ToList();

            var itemsOnLast = new List<object>();
            // Leaf ranges are inclusive: a leaf [3:5] folds rows 3, 4 and 5.
            for (var index = item.ItemsStart; index <= item.ItemsEnd; index++) {
                AggregateItemPerColumn(ref result, items, index);
                itemsOnLast.Add(items[index]);
            }
            // Recorded before returning, so the enclosing container's slice of visitedRows
            // includes these rows.
            visitedRows.AddRange(itemsOnLast);
            // Non-aggregated columns show the value from the leaf's first row, ItemsStart.
            SetAggregationResult(ref result, items, item.ItemsStart);

            foreach (var kvp in aggregatorIndexMap) {
                var c = kvp.Key;
                var index = kvp.Value;
                if (c.AfterAggregationValueUpdater != null) {
                    // The flag is shared by every node of the column, so it is in use for every
                    // leaf, whatever its row count; over one row the updater totals that row alone.
                    c.AfterAggregationValueUpdater.Используется = true;
                    if (c.AfterAggregationValueUpdater.Используется) {
                        result[index] = c.AfterAggregationValueUpdater.UpdateValue(itemsOnLast);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// A column is summed distinctly when it supplies an id accessor for its rows.
        /// </summary>
        private bool InDistinctMode(Column c) {
            return c.ColumnIdForSumDistinctAccessor != null;
        }

        /// <summary>
        /// Null for columns not in distinct mode. The caller turns a null id into 0 with
        /// GetValueOrDefault.
        /// </summary>
        private int? GetIdForDistinct(Column c, object item) {
            if (InDistinctMode(c)) {
                return c.ColumnIdForSumDistinctAccessor(item);
            }
            return null;
        }

        public List<object> Visit(ItemsTreeOlapGroup item) {
            return AggregateContainer(item);
        }

        /// <summary>
        /// Shared by the root, group, subtree and hashed-group visits. It prepares fresh
        /// accumulators, visits every child so each one computes and stores its own values, then
        /// combines the children per column. The result is stored on the node and also returned to
        /// the parent.
        /// </summary>
        public List<object> AggregateContainer(ItemsTreeNodeContainer item) {
            var sw = new System.Diagnostics.Stopwatch();
            var ss = new List<string>();

            sw.Restart();
            var result = aggregatorIndexMap.Keys.Select(c => {
                if (c.Aggregator == null) {
                    return null;
                }
                return c.Aggregator.GetEmptyAccumulator();
            }).ToList();
            ss.Add("1 = " + sw.ElapsedMilliseconds.ToString());

            sw.Restart();
            // Each column's aggregator is told a new aggregation begins before this container's
            // distinct fold and its child visits.
            aggregatorIndexMap.Keys.Where(c => c.Aggregator != null).ToList().ForEach(c => {
                c.Aggregator.NewAggregation();
            });
            ss.Add("2 = " + sw.ElapsedMilliseconds.ToString());

            sw.Restart();
            // Distinct-mode columns take the value of this flat fold over every child row rather
            // than a combination of the children's results.
            var withDistinctResult = FakeAggregateWithDistinct(item);
            ss.Add("3 = " + sw.ElapsedMilliseconds.ToString());

            sw.Restart();
            // Marks where this container's rows start in visitedRows; every row added during the
            // child visits below belongs to this container.
            var firstRow = visitedRows.Count;
            foreach (var child in item.Childs) {
                // Children are aggregated before this node (post-order), which also stores each
                // child's own AggregationValues.
                var childResult = child.Visit(this);

                foreach (var kvp in aggregatorIndexMap) {
                    var c = kvp.Key;
                    var index = kvp.Value;

                    if (c.AfterAggregationValueUpdater != null && c.AfterAggregationValueUpdater.Используется) {
                        result[index] = childResult[index];
                    } else {

                        if (c.Aggregator != null) {
                            if (InDistinctMode(c)) {
                                result[index] = withDistinctResult[index];
                            } else {
                                // Other aggregated columns fold each child's accumulator into the
                                // running one, in child order.
                                result[index] = c.Aggregator.AggregateCascade(result[index], childResult[index]);
                            }
                        }
                    }
                }
            }
            // The updater's value over every row under this container replaces the last child's
            // value.
            foreach (var kvp in aggregatorIndexMap.Where(x => x.Key.AfterAggregationValueUpdater != null && x.Key.AfterAggregationValueUpdater.Используется)) {
                result[kvp.Value] = kvp.Key.AfterAggregationValueUpdater.UpdateValue(visitedRows.GetRange(firstRow, visitedRows.Count - firstRow));
            }
            ss.Add("4 = " + sw.ElapsedMilliseconds.ToString());

            sw.Restart();
            // Runs after the child loop, so non-aggregated columns take the row at the container's
            // smallest ItemsStart. For example, children [4:6] and [2:3] give row 2.
            SetAggregationResult(ref result, items, item.ItemsStart);

            // Storing the map alongside the values lets GetAggregation on this node find a
            // column's slot.
            item.AggregationValues = result;
            item.AggragationColumnToIndexMap = aggregatorIndexMap;
            ss.Add("5 = " + sw.ElapsedMilliseconds.ToString());

            return result;
        }

        /// <summary>
        /// Folds the row at index into every aggregated column of the accumulator list. Distinct
        /// columns use DistinctItem with the row's id, or 0 when the accessor returns null; other
        /// columns use AggregateItem. Columns without an aggregator are left untouched.
        /// </summary>
        private void AggregateItemPerColumn(ref List<object> currentAggregated, List<object> currentItemList, int index) {
            foreach (var kvp in aggregatorIndexMap) {
                var aggregatorIndex = kvp.Value;
                var c = kvp.Key;

                if (c.Aggregator != null) {
                    if (InDistinctMode(c)) {
                        currentAggregated[aggregatorIndex] = c.Aggregator.DistinctItem(currentAggregated[aggregatorIndex], currentItemList[index], c, GetIdForDistinct(c, currentItemList[index]).GetValueOrDefault());
                    } else {
                        currentAggregated[aggregatorIndex] = c.Aggregator.AggregateItem(currentAggregated[aggregatorIndex], currentItemList[index], c);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the slots of columns that have no aggregator and no updater in use with that
        /// column's value from the row at startIndex, or with null when the row list is empty. All
        /// other slots keep their aggregate.
        /// </summary>
        private void SetAggregationResult(ref List<object> currentAggregated, List<object> currentItemList, int startIndex) {
            foreach (var kvp in aggregatorIndexMap) {
                var aggregatorIndex = kvp.Value;
                var c = kvp.Key;

                if (!(c.AfterAggregationValueUpdater != null && c.AfterAggregationValueUpdater.Используется)) {
                    if (c.Aggregator == null) {
                        if (currentItemList.Count > 0) {
                            currentAggregated[aggregatorIndex] = c.ColumnItemAccessor(currentItemList[startIndex]);
                        } else {
                            currentAggregated[aggregatorIndex] = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gathers the rows of each child range in child order and folds them into fresh
        /// accumulators as if they were one leaf. For example, children [2:3] and [7:7] give rows
        /// 2, 3 and 7.
        /// </summary>
        private List<object> FakeAggregateWithDistinct(ItemsTreeNodeContainer item) {
            var Items = new List<object>();
            foreach (var child in item.Childs) {
                Items.AddRange(items.Skip(child.ItemsStart).Take(child.ItemsEnd - child.ItemsStart + 1));
            }
            var result = aggregatorIndexMap.Keys.Select(c => {
                if (c.Aggregator == null) {
                    return null;
                }
                return c.Aggregator.GetEmptyAccumulator();
            }).ToList();
            for (var index = 0; index < Items.Count; index++) {
                AggregateItemPerColumn(ref result, Items, index);
            }
            SetAggregationResult(ref result, Items, 0);
            return result;
        }
    }

}
