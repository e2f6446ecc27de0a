/*
 * Late-bound wrapper over an Excel.Application COM object, created by ProgID through ComProxy.
 * Each read of Workbooks wraps the returned COM object in a new proxy and a new wrapper.
 */
using System;

namespace Mirivex.Excel.Domain.Interop.Excel
{
    internal class NativeApplication
    {
        private readonly ComProxy _impl;

        public NativeApplication()
        {
            _impl = new ComProxy("Excel.Application");
        }

        public NativeWorkbooks Workbooks => new NativeWorkbooks(new ComProxy(_impl.GetProperty("Workbooks")));

        public object Run(string macroName, params object[] args)
        {
            // Excel's Run takes the macro name as its first argument, so the name is placed before
            // the caller's arguments.
            var runArgs = new object[args.Length + 1];
            runArgs[0] = macroName;
            args.CopyTo(runArgs, 1);
            return _impl.InvokeMember("Run", runArgs);
        }

        public bool Visible
        {
            get => (bool)_impl.GetProperty("Visible");
            set => _impl.SetProperty("Visible", new Object[] { value });
        }

        public void Quit()
        {
            _impl.InvokeMember("Quit");
        }
    }
}
