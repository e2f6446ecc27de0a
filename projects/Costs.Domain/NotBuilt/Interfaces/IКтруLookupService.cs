/*
 * Resolves a ReadonlyСправочники.КТРУ entry from its code string.
 */
namespace Costs.Domain.Interfaces
{
    public interface IКтруLookupService
    {
        ReadonlyСправочники.КТРУ LookupКтруByCode(string code);
    }
}
