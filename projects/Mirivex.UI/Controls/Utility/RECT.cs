/*
 * Sequential-layout rectangle stored as four edges, converted to and from System.Drawing
 * rectangles by edge coordinates rather than by width and height.
 */
#region

using System;
using System.Drawing;
using System.Runtime.InteropServices;

#endregion

namespace Mirivex.Controls.Utility {
    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    public struct RECT {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public RECT(Rectangle rect) {
            Left = rect.Left;
            Top = rect.Top;
            Right = rect.Right;
            Bottom = rect.Bottom;
        }

        /// <summary>
        /// Width and height are derived from the edges; for example, edges 10, 20, 50, 80 give a 40
        /// by 60 rectangle at (10, 20).
        /// </summary>
        public Rectangle Rect => new Rectangle(Left, Top, Right - Left, Bottom - Top);

        public Point Location => new Point(Left, Top);
    }
}
