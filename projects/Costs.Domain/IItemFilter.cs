/*
 * Declares a yes/no item filter that is contravariant in the item type.
 */
namespace Costs.Domain
{
    public interface IItemFilter<in T>
    {
        bool Подходит(T item);
    }
}
