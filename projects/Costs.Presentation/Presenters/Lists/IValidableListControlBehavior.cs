/*
 * Shows validation rows in a list control. The presenter sets or clears the ValidationInfoRow
 * items and reads the selected one, and the control raises EntityClick with
 * ValidationFailsEntityClickEventArgs.
 */
using System;
using Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения;
using Mirivex.Domain;

namespace Costs.Presentation.Presenters.Lists
{
    public interface IValidableListControlBehavior
    {
        event EventHandler<ValidationFailsEntityClickEventArgs> EntityClick;
        ValidationInfoRow SelectedValidationFailItem { get; }

        void SetValidationResult(System.Collections.Generic.List<ValidationInfoRow> failItems);
        void ClearValidationResult();
    }
}
