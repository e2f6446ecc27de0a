/*
 * Reports whether the running Windows is a server edition (server or domain controller) or a
 * workstation, by calling GetVersionEx and reading the product type it fills in.
 */
using System.Runtime.InteropServices;
using static Mirivex.WindowsNative.WindowsNativeMethods;

namespace Mirivex.WindowsNative
{
    public static class EnvironmentProbe
    {
        public static (bool isServer, bool isWorkstation) GetOsProductType()
        {
            try
            {
                // The size field has to be set before the call so the API knows which structure
                // layout it is writing into.
                var info = new OSVersionInfo { dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVersionInfo)) };
                if ( GetVersionEx(info) )
                {
                    var isServer = info.wProductType == ProductType.VER_NT_SERVER ||
                                   info.wProductType == ProductType.VER_NT_DOMAIN_CONTROLLER;
                    var isWorkstation = info.wProductType == ProductType.VER_NT_WORKSTATION;
                    return ( isServer, isWorkstation );
                }
            }
            catch { }
            // A thrown error and a failed call both yield (false, false), the same result as an
            // unrecognised product type.
            return ( false, false );
        }
    }
}
