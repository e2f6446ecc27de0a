/*
 * Computes hash codes that hash collection fields by their elements rather than by the collection
 * object's own hash. GetReflectionHashCode folds each instance field through SmartHashCode.
 * SmartHashCode sends list values to ListHashCode, other collections to CollectionHashCode, and
 * any other value to its own GetHashCode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Mirivex.Clr
{
    public static class Hasher
    {
        /// <summary>
        /// XORs element hashes onto a seed of 1, so element order does not change the result; null
        /// or empty input gives 1.
        /// </summary>
        public static int CollectionHashCode<T>(IEnumerable<T> collection)
        {
            var result = 1;            
            if (collection != null)
            {
                result = collection.Aggregate(result, (current, item) => current ^ item.GetHashCode());
            }
            return result;
        }

        /// <summary>
        /// This hash depends on order: each step is (current * 31) ^ itemHash, because * binds
        /// tighter than ^. For int items 2 and 3 it runs 1*31^2 = 29, then 29*31^3 = 896.
        /// </summary>
        public static int ListHashCode<T>(IList<T> list)
        {
            var result = 1;
            if (list != null)
            {
                result = list.Aggregate(result, (current, item) => current * 31 ^ item.GetHashCode());
            }
            return result;
        }

        /// <summary>
        /// Starts from the type's hash, then mixes in every public and non-public instance field
        /// that GetFields returns, in the order reflection yields them.
        /// </summary>
        public static int GetReflectionHashCode(Type type, object obj)
        {
            int result = type.GetHashCode();

            foreach (FieldInfo fi in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic |
                                                               BindingFlags.Instance))
            {
                result = result *31 ^ SmartHashCode(fi.FieldType, fi.GetValue(obj));
            }
            return result;
        }

        public static int SmartHashCode(Type type, object value)
        {
            if (value == null)
            {
                return 0;
            }                    
            // IList<> is tested before ICollection<> because a list also implements ICollection<>,
            // and would otherwise get the hash that ignores order.
            var listType = ReflectionHelper.FindConcreteInterfaceForGeneric(type, typeof(IList<>));
            if (listType != null)
            {
                // The interface's generic arguments close the method named by the string, so that
                // name must match ListHashCode exactly.
                return (int)ReflectionHelper.CallMyGenericMethod(
                    typeof(Hasher), null, "ListHashCode", listType.GetGenericArguments(), new[] { value });
            }
            var collectionType = ReflectionHelper.FindConcreteInterfaceForGeneric(type, typeof(ICollection<>));
            if (collectionType != null)
            {
                return (int)ReflectionHelper.CallMyGenericMethod(
                    typeof(Hasher), null, "CollectionHashCode", collectionType.GetGenericArguments(), new[] { value });
            }
            return value.GetHashCode();
        }
    }
}
