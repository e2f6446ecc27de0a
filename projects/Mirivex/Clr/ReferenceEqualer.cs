using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Mirivex.Clr
{
    /// <summary>
    /// Сравнение объектов по ссылке (а не по Equals/GetHashCode самих объектов).
    /// </summary>
    /// <typeparam name="T">Тип объектов, для которых производятся операции.</typeparam>
    public class ReferenceEqualer<T> : IEqualityComparer<T> where T : class
    {
        public bool Equals(T x, T y)
        {
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(T obj)
        {
            return RuntimeHelpers.GetHashCode(obj);
        }
    }
}
