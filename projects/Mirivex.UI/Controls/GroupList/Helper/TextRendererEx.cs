/*
 * Draws text with TextRenderer after shifting the rectangle by the translation of a Graphics
 * transform, so the text follows that offset. Other device contexts get the rectangle unchanged.
 */
using System.Drawing;
using  System.Windows.Forms;

namespace Mirivex.Controls.GroupList.Helper
{
    static public class TextRendererEx
    {
        static public void DrawText(IDeviceContext dc, string text, Font font, Rectangle rc, Color foreColor, TextFormatFlags flags)
        {
            Graphics graphics = dc as Graphics;
            if (graphics != null)
            {
                // Offsets are truncated, so 2.7 moves the text by 2 pixels. Rotation and scale are
                // not applied.
                rc.X += (int)graphics.Transform.OffsetX;
                rc.Y += (int)graphics.Transform.OffsetY;
            }

            TextRenderer.DrawText(dc, text, font, rc, foreColor, flags);
        }
    }
}
