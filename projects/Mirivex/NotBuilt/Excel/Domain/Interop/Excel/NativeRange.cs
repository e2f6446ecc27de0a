/*
 * Wraps an Excel range through ComProxy. Cell and the indexer both read the default property with
 * row and column; Cell wraps the result as a range, while the indexer returns it raw.
 */
namespace Mirivex.Excel.Domain.Interop.Excel
{
    internal class NativeRange
    {
        private readonly ComProxy _impl;

        public NativeRange(ComProxy impl)
        {
            _impl = impl;
        }

        public NativeRange Cell(int row, int column)
        {
            return new NativeRange(new ComProxy(_impl.GetProperty("", row, column)));
        }

        public NativeRange EntireRow => new NativeRange(new ComProxy(_impl.GetProperty("EntireRow")));

        public void AutoFit()
        {
            _impl.InvokeMember("AutoFit");
        }

        public object this[int row, int column] => _impl.GetProperty("", row, column);
    }
}
