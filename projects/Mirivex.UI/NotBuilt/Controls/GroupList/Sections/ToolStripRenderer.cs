/*
 * Renders toolbar borders only for overflow drop-downs; for every other tool strip the border
 * drawing is skipped.
 */
using System.Windows.Forms;

namespace Mirivex.Controls.GroupList.Sections
{
    public class ToolStripRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip is ToolStripOverflow)
            {
                base.OnRenderToolStripBorder(e);
            }
        }
    }
}
