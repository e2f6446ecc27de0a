/*
 * Adds an item to a collection only when a flag is true or when a predicate accepts that item.
 */
namespace Costs.Presentation.Presenters
{
    using System.Collections.Generic;

    public static class CollectionExtension
    {
        public static void AddIf<T>(this ICollection<T> self, bool condition, T value)
        {
            if (condition)
            {
                self.Add(value);
            }
        }

        /// <summary>
        /// The predicate is tested against the value being added, so the caller passes the test for
        /// the item itself.
        /// </summary>
        public static void AddIf<T>(this ICollection<T> self, System.Func<T, bool> condition, T value)
        {
            if (condition(value))
            {
                self.Add(value);
            }
        }
    }
}
