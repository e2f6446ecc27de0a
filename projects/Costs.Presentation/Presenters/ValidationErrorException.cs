using System;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.Presenters
{
    /// <summary>
    /// A save was refused by validation; the result holds the messages shown to the user.
    /// </summary>
    public class ValidationErrorException : Exception
    {
        public ValidationErrorException(ValidationResult validationResult)
            : base(validationResult?.ToString())
        {
            ValidationResult = validationResult;
        }

        public ValidationResult ValidationResult { get; }
    }
}
