/*
 * Defines a listener that receives a bus event through Handle.
 */
namespace Mirivex.Domain
{
    /// <summary>
    /// Contravariant T lets a base-event listener accept derived events.
    /// </summary>
    public interface IBusEventListener<in T> : IEventListener<T> where T : IEvent
    {
        void Handle(T e);
    }
}
