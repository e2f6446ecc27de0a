using System.Collections.Generic;

namespace Mirivex.Clr.Collections
{
    /// <summary>
    /// Проверки коллекций.
    /// </summary>
    public static class CollectionExtensions
    {
        /// <summary>
        /// True for a null collection or one without elements.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this ICollection<T> collection)
        {
            return collection == null || collection.Count == 0;
        }
    }
}
