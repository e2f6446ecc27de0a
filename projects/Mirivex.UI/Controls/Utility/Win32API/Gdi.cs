using System;
using System.Runtime.InteropServices;

namespace Mirivex.Controls.Utility.Win32API
{
    public static class Gdi
    {
        /// <summary>
        /// The tightest box around the visible part of the device context. Returns the region kind:
        /// 0 error, 1 null region (nothing visible), 2 simple, 3 complex.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern int GetClipBox(IntPtr hdc, out Utility.RECT lprc);
    }
}
