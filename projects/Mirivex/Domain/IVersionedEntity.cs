namespace Mirivex.Domain
{
    /// <summary>
    /// Entity with a version number used for optimistic locking.
    /// </summary>
    public interface IVersionedEntity : IEntity
    {
        int Version { get; set; }
    }
}
