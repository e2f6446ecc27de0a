using System;

namespace Mirivex.Clr
{
    /// <summary>
    /// A value made by its factory on first use and held by a weak reference: while it is alive the same instance is
    /// returned, and once the collector has taken it the next use makes a new one.
    /// </summary>
    public class WeakAndLazy<T> where T : class
    {
        private readonly Func<T> factory;
        private readonly object sync = new object();
        private WeakReference<T> reference;

        public WeakAndLazy(Func<T> factory)
        {
            this.factory = factory ?? throw new ArgumentNullException(nameof(factory));
        }

        public T Value
        {
            get
            {
                lock (sync)
                {
                    if (reference != null && reference.TryGetTarget(out var value))
                        return value;
                    value = factory();
                    reference = new WeakReference<T>(value);
                    return value;
                }
            }
        }
    }
}
