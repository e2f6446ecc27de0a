using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Mirivex.Clr.Standard;

namespace Mirivex.Domain
{
    /// <summary>
    /// Walks the hierarchy that enum members declare with [Parent(...)]: a month's parent is its
    /// quarter, a quarter's its half-year, a budget kind's its type of funds.
    /// </summary>
    public static class EnumHierarchyHelper
    {
        /// <summary>
        /// The boxed parent member of an enum value (possibly of another enum type), or null for
        /// null, a non-enum, a value with no named member or a member without [Parent].
        /// </summary>
        public static object GetParent(object value)
        {
            if (!(value is Enum))
                return null;

            var name = Enum.GetName(value.GetType(), value);
            if (name == null)
                return null;

            var field = value.GetType().GetField(name, BindingFlags.Public | BindingFlags.Static);
            return field?.GetCustomAttributes(typeof(ParentAttribute), false).Cast<ParentAttribute>().FirstOrDefault()?.Value;
        }

        /// <summary>
        /// True when the value is the given member or lies under it (Январь is Квартал_1, Полугодие_1 and ВесьГод).
        /// </summary>
        public static bool Is<T>(this T value, T ancestor) where T : struct, Enum
        {
            var visited = new HashSet<object>();
            object current = value;
            while (current != null && visited.Add(current))
            {
                if (current is T typed && EqualityComparer<T>.Default.Equals(typed, ancestor))
                    return true;
                current = GetParent(current);
            }
            return false;
        }
    }
}
