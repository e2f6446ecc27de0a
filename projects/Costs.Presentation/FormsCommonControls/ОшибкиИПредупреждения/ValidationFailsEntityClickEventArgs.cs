/*
 * Carries the clicked validation row to handlers of an entity-click event, as a public field.
 */
using System;

using Mirivex.Domain;

namespace Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения
{
    public class ValidationFailsEntityClickEventArgs : EventArgs
    {
        public ValidationInfoRow ValidationInfoRow;

        public ValidationFailsEntityClickEventArgs(ValidationInfoRow validationInfoRow)
        {
            this.ValidationInfoRow = validationInfoRow;
        }
    }
}
