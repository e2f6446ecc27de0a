namespace Mirivex.Domain
{
    /// <summary>
    /// Contravariant T lets a listener for a base event type handle derived events.
    /// </summary>
    public interface IBusEventListener<in T> where T : IBusEvent
    {
        void Handle(T e);
    }
}
