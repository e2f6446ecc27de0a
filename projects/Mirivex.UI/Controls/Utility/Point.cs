/*
 * Sequential-layout pair of integer X and Y coordinates, laid out field by field like the Win32
 * POINT structure for interop.
 */
#region

using System.Runtime.InteropServices;

#endregion

namespace Mirivex.Controls.Utility {
    [StructLayout(LayoutKind.Sequential)]
    public struct POINT {
        public int X;
        public int Y;

        public POINT(int x, int y) {
            X = x;
            Y = y;
        }
    }
}
