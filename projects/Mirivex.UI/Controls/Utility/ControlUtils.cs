/*
 * Tests whether part of a control's client area can be painted now, by comparing it with the clip
 * box of a device context taken from the control.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Mirivex.Controls.Utility
{
    public static class ControlUtils
    {
        public static bool IsClientRectangleVisible(Control control, Rectangle rectangleToCheck)
        {
            // A control without a handle has no window, so nothing in it can be visible.
            if (!control.IsHandleCreated)
            {
                return false;
            }

            RECT rect = new RECT(rectangleToCheck);
            RECT res;
            using (Graphics gfx = control.CreateGraphics())
            {
                IntPtr hdc = IntPtr.Zero;
                try
                {
                    // check clip rectangle
                    hdc = gfx.GetHdc();
                    int result = Win32API.Gdi.GetClipBox(hdc, out res);

                    // GetClipBox results of 0 and 1 mean an error and an empty region, so only
                    // larger results count; the clip box must then also intersect the rectangle.
                    return result > 1 && res.Rect.IntersectsWith(rect.Rect);
                }
                finally
                {
                    if (hdc != IntPtr.Zero)
                    {
                        gfx.ReleaseHdc(hdc);
                    }
                }
            }
        }
    }
}
