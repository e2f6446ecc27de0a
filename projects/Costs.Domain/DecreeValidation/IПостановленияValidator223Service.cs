/*
 * Declares validating a Закупка, writing findings into a caller-supplied ValidationResult.
 */
using Costs.Domain.Закупки;
using Mirivex.Clr.Standard;

namespace Costs.DecreeValidation;

public interface IПостановленияValidator223Service
{
    void Validate(
       Закупка закупка,
       ValidationResult result);
}
