using System;
using Mirivex.Clr.Standard;

namespace Costs.Tools.CustomizableImportFromExcel
{
    /// <summary>
    /// Raised for a row to be checked as a whole: the row, the current column bindings, and the result the handlers fill.
    /// </summary>
    public class UpdateValidationInfoEventArgs : EventArgs
    {
        public UpdateValidationInfoEventArgs(BindingSettings bindingSettings, Record record, ValidationResult validationResult)
        {
            BindingSettings = bindingSettings;
            Record = record;
            ValidationResult = validationResult;
        }

        public BindingSettings BindingSettings { get; }

        public Record Record { get; }

        public ValidationResult ValidationResult { get; }
    }
}
