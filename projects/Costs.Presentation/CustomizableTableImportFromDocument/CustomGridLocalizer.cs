/*
 * Replaces the grid's data-error text with a single space and leaves every other grid string to
 * the standard DevExpress localizer.
 */
using DevExpress.XtraGrid.Localization;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    /// <summary>
    /// Отвечает за управление локализацией в гриде.
    /// </summary>
    public class CustomGridLocalizer : GridLocalizer
    {
        public override string GetLocalizedString(GridStringId id)
        {
            if (id == GridStringId.DataErrorText)
            {
                return " ";
            }

            // Any other id gets the base localizer's text unchanged.
            return base.GetLocalizedString(id);
        }
    }
}
