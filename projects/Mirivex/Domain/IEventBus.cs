namespace Mirivex.Domain
{
    /// <summary>
    /// Delivers raised events to the listeners subscribed to their type.
    /// </summary>
    public interface IEventBus
    {
        void Raise<T>(T e) where T : IEvent;

        void Subscribe<T>(IEventListener<T> listener) where T : IEvent;

        void Unsubscribe<T>(IEventListener<T> listener) where T : IEvent;
    }
}
