/*
 * Wraps an Excel workbook. Sheets reads the Worksheets collection, and Close passes Missing.Value
 * when no file name is given, so that argument counts as omitted.
 */
using System.Reflection;

namespace Mirivex.Excel.Domain.Interop.Excel
{
    internal class NativeWorkbook
    {
        private readonly ComProxy _impl;

        public NativeWorkbook(ComProxy impl)
        {
            _impl = impl;
        }

        public NativeSheets Sheets => new NativeSheets(new ComProxy(_impl.GetProperty("Worksheets")));

        public void Close(bool saveChanges, string saveToFile)
        {
            if (saveToFile != null)
                _impl.InvokeMember("Close", saveChanges, saveToFile);
            else
                _impl.InvokeMember("Close", saveChanges, Missing.Value);
        }
    }
}
