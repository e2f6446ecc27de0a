/*
 * Turns a termination's own validation output into export findings, keeping error codes and
 * warnings and attaching them to the termination entity.
 */
using Costs.Domain.Контракты;

using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Eis.FZ44.Export.Validators
{
    public class ЭкспортРасторженияValidator : ЭкспортValidatorBase
    {
        public ValidationFailsResult Validate(Расторжение расторжение)
        {
            // With no termination there is nothing to check, and the result is returned as it is.
            if (расторжение == null)
                return result;

            var расторжениеValidationResult = расторжение.Validate();
            foreach (var error in расторжениеValidationResult.Errors)
            {
                result.AddEntityValidationError(расторжение, error.ErrorCode, error.Message);
            }
            foreach (var warning in расторжениеValidationResult.Warnings)
            {
                result.AddEntityWarning(расторжение, warning.Message);
            }
            return result;
        }
    }
}
