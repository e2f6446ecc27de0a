using System;
using System.Collections.Generic;
using System.Linq;

namespace Mirivex.Domain
{
    /// <summary>
    /// In-process event bus: Raise calls, in subscription order, every listener subscribed to the
    /// event's declared type. A listener subscribed twice is called once.
    /// </summary>
    public class EventBus : IEventBus
    {
        private readonly Dictionary<Type, List<object>> listeners = new Dictionary<Type, List<object>>();
        private readonly object sync = new object();

        public void Raise<T>(T e) where T : IEvent
        {
            IEventListener<T>[] toCall;
            lock (sync)
            {
                if (!listeners.TryGetValue(typeof(T), out var list))
                    return;
                // A copy, so a handler may subscribe or unsubscribe while the event is delivered.
                toCall = list.Cast<IEventListener<T>>().ToArray();
            }
            foreach (var listener in toCall)
                listener.Handle(e);
        }

        public void Subscribe<T>(IEventListener<T> listener) where T : IEvent
        {
            lock (sync)
            {
                if (!listeners.TryGetValue(typeof(T), out var list))
                    listeners[typeof(T)] = list = new List<object>();
                if (!list.Contains(listener))
                    list.Add(listener);
            }
        }

        public void Unsubscribe<T>(IEventListener<T> listener) where T : IEvent
        {
            lock (sync)
            {
                if (listeners.TryGetValue(typeof(T), out var list))
                    list.Remove(listener);
            }
        }
    }
}
