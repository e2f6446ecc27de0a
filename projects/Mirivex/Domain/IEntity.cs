namespace Mirivex.Domain
{
    /// <summary>
    /// Stored object with an integer identifier; 0 until it is first saved.
    /// </summary>
    public interface IEntity
    {
        int Id { get; set; }
    }
}
