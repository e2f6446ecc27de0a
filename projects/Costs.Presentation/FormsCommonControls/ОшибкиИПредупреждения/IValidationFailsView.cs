/*
 * View listing validation rows: SetValidationResult loads the rows and a title,
 * SelectedValidationFailItem gives the current row, and EntityClick reports clicks on a row's
 * entity.
 */
using Mirivex.Domain;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения
{
    public interface IValidationFailsView
    {
        ValidationInfoRow SelectedValidationFailItem { get; }
        event EventHandler<ValidationFailsEntityClickEventArgs> EntityClick;
        void SetValidationResult(List<ValidationInfoRow> failItems, string title );
    }
}
