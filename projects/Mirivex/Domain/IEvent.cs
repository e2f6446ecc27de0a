namespace Mirivex.Domain
{
    /// <summary>
    /// Message raised on an <see cref="IEventBus"/>.
    /// </summary>
    public interface IEvent
    {
    }
}
