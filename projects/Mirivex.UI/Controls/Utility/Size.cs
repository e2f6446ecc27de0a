#region

using System.Runtime.InteropServices;

#endregion

namespace Mirivex.Controls.Utility {
    /// <summary>
    /// Структура размера, обертка над Win32 структурой SIZE
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIZE {
        /// <summary>
        /// CX and CY must stay in this order to match the sequential native layout.
        /// </summary>
        public int CX;
        public int CY;

        public SIZE(int cx, int cy) {
            CX = cx;
            CY = cy;
        }
    }
}
