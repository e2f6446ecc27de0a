/*
 * Declares validating a Закупка with nullable annotations enabled, writing findings into the
 * passed ValidationResult.
 */
using Costs.Domain.Закупки;
using Mirivex.Clr.Standard;

namespace Costs.DecreeValidation;

#nullable enable
public interface IПостановленияValidatorService
{
    void Validate(
        Закупка закупка,
        ValidationResult result);
}
