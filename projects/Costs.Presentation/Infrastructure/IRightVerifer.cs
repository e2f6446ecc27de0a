/*
 * Contract for checking whether a given right is granted.
 */
namespace Costs.Infrastructure
{
    public interface IRightVerifer
    {
        bool HasRight(Rights right);
    }
}
