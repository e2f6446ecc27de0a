/*
 * Validates a purchase by adding findings to the supplied result.
 */
using Costs.Domain.Закупки;
using Mirivex.Clr.Standard;

namespace Costs.DecreeValidation
{
    public interface IПостановленияValidator223Service
    {
        void Validate(Закупка закупка, ValidationResult result);
    }
}
