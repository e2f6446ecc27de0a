/*
 * Ordering rules for sorting sibling tree nodes. Compare orders any two values, with nulls first.
 * CompareGroups uses it to order two groups by the sort columns' aggregates before falling back to
 * the group values themselves.
 */
namespace Mirivex.Controls.GroupList.ItemsTree {
    using System;
    using System.Collections.Generic;
    using Mirivex.Clr.Collections.Generic;
    using Mirivex.Clr.GeneratedEquals;

    internal static class SortHelper {

        /// <summary>
        /// Nulls sort first, and values of different runtime types are ordered by their types' hash
        /// codes. Enums compare by their name text, so a value named Blue sorts before one named
        /// Red. IComparable values use CompareTo, and anything else counts as equal.
        /// </summary>
        public static int Compare(object x, object y) {
            if (x == null && y == null) {
                return 0;
            }
            if (x != null && y == null) {
                return 1;
            }
            if (x == null && y != null) {
                return -1;
            }
            if (x.GetType() != y.GetType()) {
                return x.GetType().GetHashCode().CompareTo(y.GetType().GetHashCode());
            }
            if (x is Enum) {
                return x.ToString().CompareTo(y.ToString());
            }
            if (x is IComparable) {
                return ((IComparable)x).CompareTo(y);
            }
            return 0;
        }

        /// <summary>
        /// Each sort column that is not the group column and has an aggregator is tried in order.
        /// The first one whose aggregates differ decides, with the result negated for Descending;
        /// for example, aggregate values 5 and 3 under Descending give -1, so the group with 5
        /// comes first. If all tie, the group values decide: as computed for Ascending or None,
        /// negated for Descending, and 0 for any other order.
        /// </summary>
        public static int CompareGroups(Column groupColumn, List<Column> sortColumns, List<object> items, ItemsTreeNode current, ItemsTreeNode other, object groupValue, object otherGroupValue) {
            int groupIndex = Compare(groupValue, otherGroupValue);
            foreach (Column c in sortColumns) {
                if (!object.Equals(c, groupColumn) && c.Aggregator != null) {
                    var countValue = current.GetValueForCompare(items, c);
                    var otherCountValue = other.GetValueForCompare(items, c);
                    int res = Compare(countValue, otherCountValue);
                    if (res != 0) {
                        return c.SortOrder == System.Windows.Forms.SortOrder.Descending ? -res : res;
                    }
                }
            }
            if (groupColumn.GroupSortOrder == System.Windows.Forms.SortOrder.Ascending || groupColumn.GroupSortOrder == System.Windows.Forms.SortOrder.None) {
                return groupIndex;
            } else if (groupColumn.GroupSortOrder == System.Windows.Forms.SortOrder.Descending) {
                return -groupIndex;
            }
            return 0;
        }

    }

}
