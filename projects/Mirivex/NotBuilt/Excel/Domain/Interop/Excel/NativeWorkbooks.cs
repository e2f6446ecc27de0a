/*
 * Wraps Excel's Workbooks collection. Add passes the template argument straight through, and the
 * indexer reads the default property.
 */
using System;

namespace Mirivex.Excel.Domain.Interop.Excel
{
    internal class NativeWorkbooks
    {
        private readonly ComProxy _impl;

        public NativeWorkbooks(ComProxy impl)
        {
            _impl = impl;
        }

        public NativeWorkbook Add(Object template)
        {
            return new NativeWorkbook(new ComProxy(_impl.InvokeMember("Add", template)));
        }

        public NativeWorkbook this[int index] => new NativeWorkbook(new ComProxy(_impl.GetProperty("", index)));
    }
}
