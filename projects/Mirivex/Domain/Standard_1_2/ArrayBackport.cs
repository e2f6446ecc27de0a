/*
 * Returns one shared zero-length array per element type, cached in a nested generic static class,
 * so repeated calls allocate nothing.
 */
namespace Mirivex.Domain.Standard_1_2
{
    public static class ArrayBackport
    {
        public static T[] Empty<T>()
        {
            return EmptyArray<T>.Value;
        }
        private static class EmptyArray<T>
        {
            public static readonly T[] Value = new T[0];
        }
    }
}
