/*
 * Late-bound wrapper over a COM object, either created from a ProgID or wrapped as given, that
 * reaches members by name through reflection. DeRef exposes the raw object, and the finalizer
 * releases the COM reference, swallowing any exception.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Mirivex.Excel.Domain.Interop
{
    class ComProxy
    {
        private readonly object _obj;

        public ComProxy(string progId)
        {
            var objType = Type.GetTypeFromProgID(progId);
            _obj = Activator.CreateInstance(objType);
        }

        public ComProxy(object obj)
        {
            _obj = obj;
        }

        private object MakeInvoke(string name, BindingFlags flags, params object[] args)
        {
            // Fixing the culture to en-US makes numbers and dates in arguments convert the same
            // way whatever the thread culture is.
            return _obj.GetType().InvokeMember(name, flags, null, _obj, args, CultureInfo.GetCultureInfo("en-US"));
        }

        public void SetProperty(string name, params object[] args)
        {
            MakeInvoke(name, BindingFlags.SetProperty, args);
        }

        public object GetProperty(string name, params object[] args)
        {
            return MakeInvoke(name, BindingFlags.GetProperty, args);
        }

        public object InvokeMember(string name, params object[] args)
        {
            return MakeInvoke(name, BindingFlags.InvokeMethod, args);
        }

        public object DeRef()
        {
            return _obj;
        }

        ~ComProxy()
        {
            try
            {
                Marshal.ReleaseComObject(_obj);
            }
            catch(Exception)
            {
            }
        }
    }
}
