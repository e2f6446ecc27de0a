using System;
using JetBrains.Annotations;

namespace Mirivex.Clr
{
    [UsedImplicitly]
    public static class Stub
    {
        /// <summary>
        /// Генерирует исключение на get.
        /// </summary>
        /// <typeparam name="T">Любой тип.</typeparam>
        public static T ThrowOnGet<T>()
        {
            // Always throws, for any T, so it fits any getter body.
            throw new NotImplementedException();
        }
    }
}
