namespace Mirivex.Domain
{
    /// <summary>
    /// Marks an entity that is edited and saved as a whole together with the objects it owns.
    /// </summary>
    public interface IAggregateRoot
    {
    }
}
