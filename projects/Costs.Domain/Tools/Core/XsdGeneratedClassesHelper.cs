/*
 * Picks one value out of a pair of parallel arrays, the layout that xsd-generated choice elements
 * use: the position of the given enum value in the names array selects the item at the same
 * position. Each overload returns null instead of throwing when either array is null, the name is
 * absent, or the index runs past the items array. The object[] overloads also return null when the
 * cast fails.
 */
using System;

namespace Costs.Tools.Core
{
    public static class XsdGeneratedClassesHelper
    {
        public static TReturnType? ParseParallelArrayStruct<TReturnType, TEnumType>(TReturnType[] items, TEnumType[] itemsElementName, TEnumType enumeration)
            where TReturnType : struct
            where TEnumType : struct, Enum
        {
            if (items == null || itemsElementName == null)
            {
                return null;
            }

            // Array.IndexOf returns the first occurrence, so with duplicate names only the first
            // is used; names [A, B, A] with A give index 0.
            int i = Array.IndexOf(itemsElementName, enumeration);

            // This covers a names array that is longer than the items array.
            if (i < 0 || i >= items.Length)
            {
                return null;
            }

            try
            {
                return items[i];
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static TReturnType? ParseParallelArrayStruct<TReturnType, TEnumType>(this object[] items, TEnumType[] itemsElementName, TEnumType enumeration)
            where TReturnType : struct
            where TEnumType : struct, Enum
        {
            if (items == null || itemsElementName == null)
            {
                return null;
            }

            int i = Array.IndexOf(itemsElementName, enumeration);

            if (i < 0 || i >= items.Length)
            {
                return null;
            }

            try
            {
                // Unboxing needs the exact boxed type, so an item boxed as another type throws and
                // is returned as null by the catch below.
                return (TReturnType)items[i];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// In this reference-type variant, an item of an unrelated type fails the cast and comes
        /// back as null.
        /// </summary>
        public static TReturnType ParseParallelArrayClass<TReturnType, TEnumType>(this object[] items, TEnumType[] itemsElementName, TEnumType enumeration)
            where TReturnType : class
        {
            if (items == null || itemsElementName == null)
            {
                return null;
            }

            int i = Array.IndexOf(itemsElementName, enumeration);

            if (i < 0 || i >= items.Length)
            {
                return null;
            }

            try
            {
                return (TReturnType)items[i];
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
