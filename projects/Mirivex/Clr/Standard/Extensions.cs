/*
 * Extension helpers for conditional list inserts, emptiness checks on lists, reading Description
 * attributes from types and enum members, and picking values out of an object array through a
 * parallel array of enum names. The description lookups turn a value into a field name with
 * ToString. They therefore work for enum members and otherwise fall back to the ToString text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Mirivex.Clr.Standard
{
    public static class Extensions
    {
        public static List<T> AddIfNotNull<T>(this List<T> list, T item) where T : class
        {
            if (item != null)
                list.Add(item);

            return list;
        }

        /// <summary>
        /// This overload is for nullable value types and adds the unwrapped value; both overloads
        /// return the list for chaining.
        /// </summary>
        public static List<T> AddIfNotNull<T>(this List<T> list, T? item) where T : struct
        {
            if (item != null)
                list.Add(item.Value);

            return list;
        }

        public static List<T> AddIfNotContains<T>(this List<T> list, T item) where T : class
        {
            // Uses the element's Equals, so for classes without an override only the same instance
            // counts as present.
            if (!list.Contains(item))
                list.Add(item);

            return list;
        }

        public static bool None<T>(this List<T> list) where T : class
        {
            return !list.Any();
        }

        public static bool None<T>(this List<T> list, Func<T, bool> predicate) where T : class
        {
            foreach (var item in list)
            {
                if (predicate(item))
                    return false;
            }

            return true;
        }

        public static string GetTypeDescription(this Type type)
        {
            if (type == null)
                return null;

            var descriptionAttribute = type.GetTypeInfo().GetCustomAttributes<Description>().FirstOrDefault();
            return descriptionAttribute?.Text;
        }

        public static string GetDescription(this object en)
        {
            if (en == null)
                return null;

            var name = en.ToString();
            var type = en.GetType();

            // A combined flags value or an undefined number has no declared field with its
            // ToString text, so it falls back to ToString.
            var memInfo = type.GetTypeInfo().GetDeclaredField(name);
            var attrs = memInfo?.CustomAttributes.Where(x => x.AttributeType == typeof(Description))
                .ToArray();
            if (attrs != null && attrs.Any())
                return attrs[0].ConstructorArguments[0].Value.ToString();

            return en.ToString();
        }

        public static T GetAttribute<T>(this object en) where T : Attribute
        {
            var formType = en.GetType();
            var memInfo = formType.GetRuntimeField(en.ToString());
            if (memInfo == null)
                return null;

            var attr = memInfo.GetCustomAttributes(typeof(T), false).ToList();

            return attr.Any() ? (T)attr.First() : null;
        }

        public static TResult TryParseItemsElement<TResult, TItemsElementNames>(this object[] items, TItemsElementNames[] itemsElementNames, TItemsElementNames itemToSearch)
                            where TItemsElementNames : Enum
        {
            // items and itemsElementNames are parallel arrays. The element at the matching
            // position is cast to TResult, and a failed cast throws InvalidCastException.
            var ind = itemsElementNames.TryFindIndex(x => x.Equals(itemToSearch));
            if (!ind.HasValue)
                return default(TResult);

            return (TResult)items[ind.Value];
        }

        public static TResult[] TryParseItemsManyElements<TResult, TItemsElementNames>(this object[] items, TItemsElementNames[] itemsElementNames, TItemsElementNames itemToSearch)
                            where TItemsElementNames : Enum
        {
            if (items == null || itemsElementNames == null)
                return new TResult[] { };

            // Returns every element whose position holds itemToSearch: names [A, B, A] with items
            // [x, y, z] and search A give [x, z].
            return itemsElementNames
                .Select((value, index) => new { value, index })
                .Where(x => x.value.Equals(itemToSearch))
                .Select(x => (TResult)items[x.index])
                .ToArray();
        }

    }
}
