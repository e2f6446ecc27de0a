namespace Mirivex.Domain
{
    /// <summary>
    /// Event of the application bus, raised and handled like any <see cref="IEvent"/>.
    /// </summary>
    public interface IBusEvent : IEvent
    {
    }
}
