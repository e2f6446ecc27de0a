/*
 * Optional cell or row colours; a null colour is simply unset.
 */
using System.Drawing;

namespace Mirivex.Controls.EditableDxGrid
{
    public class StyleInfo
    {
        public Color? BackgroundColor { get; set; }

        public Color? ForeColor { get; set; }
    }
}
