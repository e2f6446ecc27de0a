/*
 * Orders and hashes list rows so that entities match by stored identity and other values by their
 * own ordering and equality; Default is the one shared instance.
 */
using System;
using System.Collections.Generic;

namespace Mirivex.Domain
{
    /// <summary>
    /// Сравнение строк списков по сущности: сущности (<see cref="IEntity"/>) упорядочены и равны по Id
    /// (несохранённые, с Id 0, равны только себе); прочие значения - по IComparable и Equals.
    /// </summary>
    public sealed class EntityComparer<T> : IComparer<T>, IEqualityComparer<T>
    {
        public static readonly EntityComparer<T> Default = new EntityComparer<T>();

        private EntityComparer()
        {
        }

        public int Compare(T x, T y)
        {
            if (ReferenceEquals(x, y)) return 0;
            // Null sorts before any non-null value.
            if (x == null) return -1;
            if (y == null) return 1;
            if (x is IEntity ex && y is IEntity ey)
                return ex.Id.CompareTo(ey.Id);
            // With no entity pair and no IComparable the values compare as 0, so a stable sort
            // leaves such rows in place.
            if (x is IComparable cx)
                return cx.CompareTo(y);
            return 0;
        }

        public bool Equals(T x, T y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x == null || y == null) return false;
            if (x is IEntity ex && y is IEntity ey)
                return ex.Id != 0 && ex.Id == ey.Id && x.GetType() == y.GetType();
            return x.Equals(y);
        }

        public int GetHashCode(T obj)
        {
            if (obj == null) return 0;
            // Saved entities hash by Id, in line with Equals on Id; unsaved ones hash by instance,
            // as Equals matches them only to themselves.
            if (obj is IEntity e && e.Id != 0)
                return e.Id.GetHashCode();
            return obj is IEntity ? System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj) : obj.GetHashCode();
        }
    }
}
