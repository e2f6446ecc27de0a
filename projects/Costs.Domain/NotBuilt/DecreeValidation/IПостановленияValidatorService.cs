/*
 * Validates a purchase by writing findings into the supplied result.
 */
using Costs.Domain.Закупки;
using Mirivex.Clr.Standard;

namespace Costs.DecreeValidation
{
    public interface IПостановленияValidatorService
    {
        void Validate(Закупка закупка, ValidationResult result);
    }
}
