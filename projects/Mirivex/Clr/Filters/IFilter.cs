namespace Mirivex.Clr.Filters
{
    /// <summary>
    /// Условие отбора: подходит ли элемент.
    /// </summary>
    public interface IFilter<in T>
    {
        bool Check(T item);
    }
}
