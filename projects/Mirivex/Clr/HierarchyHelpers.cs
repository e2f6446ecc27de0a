/*
 * Walks parent chains of IHierarchyItem values and turns a date into year, quarter, month and day
 * grouping levels. Paths come back with the root first. HasLoop, IsParent and GetHierarchy stop on
 * cyclic parent links, and GetLevel caps its count. GetAllParentAndThisItem and GetRoot follow
 * Parent until they reach null.
 */
using Mirivex.Clr.Standard;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Mirivex.Clr
{
    /// <summary>
    /// Month level of a date hierarchy: equality, ordering and hashing use only the month number.
    /// So one month in different years is a single node, and months sort in calendar order, not by
    /// displayed name.
    /// </summary>
    public class MonthForHierarchy : IComparable
    {
        private readonly DateTime date;

        public MonthForHierarchy(DateTime date)
        {
            this.date = date;
        }

        public override string ToString()
        {
            return date.MonthRussianName();
        }

        public int CompareTo(object obj)
        {
            var that = obj as MonthForHierarchy;
            if (that == null)
            {
                // Null or any other type counts as smaller than this month.
                return 1;
            }
            return this.date.Month.CompareTo(that.date.Month);
        }

        protected bool Equals(MonthForHierarchy other)
        {
            return date.Month.Equals(other.date.Month);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((MonthForHierarchy)obj);
        }

        public override int GetHashCode()
        {
            return date.Month.GetHashCode();
        }
    }

    public static class HierarchyHelper
    {                
        /// <summary>
        /// Levels run from coarsest to finest: the year as invariant digits, a quarter label, the
        /// month object, then the formatted date.
        /// </summary>
        public static List<IComparable> DateToHierarchyWithoutTime(DateTime date)
        {                        
            return new List<IComparable>
            {
                date.Year.ToString(CultureInfo.InvariantCulture),
                date.Quarter() + " квартал",
                new MonthForHierarchy(date),
                date.ToStringRuFormat()
            };
        }

        public static List<string> GetFullPath(this IHierarchyItem item)
        {
            if (item == null)
            {
                // A missing item still yields a one-element path holding the placeholder label.
                return new List<string>
                {
                    "Не указано"
                };
            }
            return GetHierarchy(item).Select(x => x.ToString()).ToList();
        }

        private static List<IHierarchyItem> GetHierarchy(IHierarchyItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            // The local function copies the accumulator and prepends the current item, so the list
            // ends up root first. It stops at a null Parent or at an item already in the list,
            // which ends a cycle. For C → B → A it builds [C], [B, C], [A, B, C].
            return f(item, new List<IHierarchyItem>());
            
            List<IHierarchyItem> f(IHierarchyItem current, List<IHierarchyItem> acc)
            {
                var newAcc = acc.ToList();
                if (newAcc.Contains(current))
                {
                    return newAcc;
                }
                newAcc.Insert(0, current);                
                return current.Parent == null
                    ? newAcc
                    : f(current.Parent, newAcc);
            }
        }

        public static List<IHierarchyItem> GetAllParentAndThisItem(IHierarchyItem item)
        {
            if (item == null)
            {
                return new List<IHierarchyItem>();
            }
            // Recurses to the top first and appends on the way back, giving the root first and the
            // item last. The recursion ends only at a null Parent, so the chain must not loop.
            var list = item.Parent == null
                ? new List<IHierarchyItem>()
                : GetAllParentAndThisItem(item.Parent);
            list.Add(item);
            return list;
        }

        public static bool HasLoop(this IHierarchyItem item)
        {
            var candidate = item;
            var visited = new HashSet<IHierarchyItem>();
            while (true)
            {
                candidate = candidate.Parent;
                // This runs before the null test, so returning to item reports a loop through
                // item; the visited set catches a loop among ancestors that never returns to item.
                if (Equals(candidate, item))
                {
                    return true;
                }                
                if (candidate == null) { break; }
                if (!visited.Add(candidate))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsParent(IHierarchyItem parentCandidate, IHierarchyItem item)
        {
            var nextItem = item;
            var visited = new HashSet<IHierarchyItem>();
            while (true)
            {
                nextItem = nextItem.Parent;
                // A null parentCandidate equals the null that ends any acyclic chain, so it yields
                // true.
                if (Equals(nextItem, parentCandidate))
                {
                    return true;
                }
                if (nextItem == null) { break; }
                // A repeated ancestor means a cycle that does not contain parentCandidate, so the
                // walk ends with false.
                if (!visited.Add(nextItem)) { break; }
            }
            return false;
        }

        public static T GetRoot<T>(T item) where T : class, IHierarchyItem
        {
            var current = (IHierarchyItem)item;
            while (current.Parent != null)
            {
                current = current.Parent;
            }
            // The top item is cast back to T, so it must be a T too. The loop needs the chain to
            // reach a null Parent.
            return (T)current;
        }

        /// <summary>
        /// Bounds GetLevel: the 256th step up returns 255, so a cycle or any deeper chain reports
        /// 255 instead of looping.
        /// </summary>
        private const int MaxLevel = 255;
        /// <summary>
        /// Counts Parent links up to the root: a root is level 0, its child level 1.
        /// </summary>
        public static int GetLevel(this IHierarchyItem item)
        {
            var level = 0;
            var current = item;
            while (current.Parent != null)
            {
                level++;
                current = current.Parent;
                if (level > MaxLevel)
                {
                    return MaxLevel;
                }
            }
            return level;
        }
    }
}
