using System;
using System.Collections.Generic;

namespace Mirivex.Clr
{
    /// <summary>
    /// Сравнение и генерация хеш-кода на основе делегатов.
    /// </summary>
    /// <typeparam name="T">Тип объектов, для которых производятся операции.</typeparam>
    /// <remarks>
    /// Удобно для использования в LINQ.
    /// </remarks>
    public class LambdaEqualityComparer<T> : IEqualityComparer<T>
    {
        /// <summary>
        /// Hashes must match for items the equality delegate calls equal. The one-argument
        /// constructor hashes everything to 0, so hashed collections put all items in one bucket
        /// and compare each one against the others with equalsProvider.
        /// </summary>
        private readonly Func<T, int> _hashCodeProvider;
        private readonly Func<T, T, bool> _equalsProvider;

        /// <param name="equalsProvider">Делегат, сравнивающий объекты.</param>
        public LambdaEqualityComparer(Func<T, T, bool> equalsProvider)
            : this(_ => 0, equalsProvider)
        {
        }

        /// <param name="hashCodeProvider">Делегат, возвращающий хеш-код объекта.</param>
        /// <param name="equalsProvider">Делегат, сравнивающий объекты.</param>
        public LambdaEqualityComparer(Func<T, int> hashCodeProvider, Func<T, T, bool> equalsProvider)
        {
            _hashCodeProvider = hashCodeProvider;
            _equalsProvider = equalsProvider;
        }

        /// <summary>
        ///  Сравнение экземпляров объектов
        /// </summary>
        public bool Equals(T x, T y)
        {
            return _equalsProvider(x, y);
        }

        /// <summary>
        ///  Получение хеш-кода объекта
        /// </summary>
        public int GetHashCode(T obj)
        {
            return _hashCodeProvider(obj);
        }
    }
}
