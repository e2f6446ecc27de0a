/*
 * Control loaded with FormatSettings by Setup and read back through GetFormatSettings;
 * UpdateVisibility refreshes its display.
 */
using Mirivex.UICommon;
using System.Windows.Forms;

namespace Costs.Tools.CustomizableImportFromExcel
{
    public interface IDateTimeFormatControl
    {
        void Setup(FormatSettings formatSettings);

        FormatSettings GetFormatSettings();

        void UpdateVisibility();
    }
}
