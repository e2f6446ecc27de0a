namespace Mirivex.Clr
{
    /// <summary>
    /// Gives the text shown to the user for a value.
    /// </summary>
    public interface IDescriptionProvider<T>
    {
        string GetDescription(T value);
    }
}
