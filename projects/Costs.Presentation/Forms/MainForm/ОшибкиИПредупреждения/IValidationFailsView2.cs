/*
 * Declares a view that shows entity validation messages under a given title.
 */
using Costs.Domain.СообщенияВалидации;
using Mirivex.UICommon;
using System.Collections.Generic;

namespace Costs.Presentation.Forms.MainForm.ОшибкиИПредупреждения
{
    public interface IValidationFailsView2
    {
        void SetValidationResult(IEnumerable<EntityValidationMessage> failItems, string title);
    }
}
