namespace Mirivex.Clr
{
    /// <summary>
    /// Keeps one object between runs: Load gives null when nothing was saved.
    /// </summary>
    public interface IPersister<T>
    {
        bool Save(T config);

        T Load();
    }
}
