/*
 * Wraps an Excel sheets collection. The indexer reads the default property, whose indexes in Excel
 * start at 1.
 */
namespace Mirivex.Excel.Domain.Interop.Excel
{
    internal class NativeSheets
    {
        private readonly ComProxy _impl;

        public NativeSheets(ComProxy impl)
        {
            _impl = impl;
        }

        public int Count => (int)_impl.GetProperty("Count");

        public NativeSheet this[int index] => new NativeSheet(new ComProxy(_impl.GetProperty("", index)));
    }
}
