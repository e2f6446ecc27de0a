namespace Mirivex.Domain
{
    /// <summary>
    /// Receiver of one event type from an <see cref="IEventBus"/>.
    /// </summary>
    public interface IEventListener<in T> where T : IEvent
    {
        void Handle(T e);
    }
}
