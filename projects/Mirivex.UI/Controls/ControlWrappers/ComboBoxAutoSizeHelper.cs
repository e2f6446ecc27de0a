/*
 * Computes a combo box width wide enough for its widest item text. Text is measured in the combo's
 * font, the vertical scrollbar width is added when items exceed MaxDropDownItems, and the result
 * never goes below minValue.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace Mirivex.Controls.ControlWrappers
{
    public static class ComboBoxAutoSizeHelper
    {
        public static int GetSizeByContent(ComboBox comboBox, int minValue)
        {
            using (var g = comboBox.CreateGraphics())
            {
                var font = comboBox.Font;
                var vertScrollBarWidth = (comboBox.Items.Count > comboBox.MaxDropDownItems) ? SystemInformation.VerticalScrollBarWidth : 0;

                // E.g. texts measuring 80.6 and 120.2, scrollbar 17, min 100: 97, 137 and 100 give
                // 137; an empty list returns minValue.
                return comboBox
                    .Items
                    .Cast<object>()
                    .Select(x => x.ToString())
                    .Select(s => (int) g.MeasureString(s, font).Width + vertScrollBarWidth)
                    .Concat(new[] {minValue})
                    .Max();

            }
        }
    }
}
