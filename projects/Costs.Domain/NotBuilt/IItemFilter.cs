namespace Costs.Domain
{
    public interface IItemFilter<in T>
    {
        bool Подходит(T item);
    }
}
