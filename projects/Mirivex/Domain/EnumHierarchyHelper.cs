using System;
using System.Linq;
using System.Reflection;
using Mirivex.Clr.Standard;

namespace Mirivex.Domain
{
    /// <summary>
    /// Reads the hierarchy that enum members declare with [Parent(...)]: a month's parent is its
    /// quarter, a budget kind's its type of funds.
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
    }
}
