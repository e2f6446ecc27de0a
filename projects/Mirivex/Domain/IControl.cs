namespace Mirivex.Domain
{
    /// <summary>
    /// Marks a control object of the domain; the UI names it through an alias so it is not taken
    /// for a visual control.
    /// </summary>
    public interface IControl
    {
    }
}
