/*
 * Wraps an Excel worksheet through ComProxy. Equality and the hash code use the COM object behind
 * the proxy, so two wrappers of the same sheet compare equal and hash alike. Comparing with any
 * other kind of object falls back to base equality.
 */
using System;

namespace Mirivex.Excel.Domain.Interop.Excel
{
    internal class NativeSheet
    {
        private readonly ComProxy _impl;

        public NativeSheet(ComProxy impl)
        {
            _impl = impl;
        }

        public string Name => (string)_impl.GetProperty("Name");

        public NativeRange UsedRange => new NativeRange(new ComProxy(_impl.GetProperty("UsedRange")));

        public NativeRange get_Range(Object cell1, Object cell2)
        {
            return new NativeRange(new ComProxy(_impl.GetProperty("Range", cell1, cell2)));
        }

        public NativeRange Cells => new NativeRange(new ComProxy(_impl.GetProperty("Cells")));

        public override bool Equals(object obj)
        {
            if (obj is NativeSheet sheet)
                return _impl.DeRef().Equals(sheet._impl.DeRef());
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return _impl.DeRef().GetHashCode();
        }
    }
}
