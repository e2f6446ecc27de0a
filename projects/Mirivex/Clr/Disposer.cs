using System;

namespace Mirivex.Clr
{
    /// <summary>
    /// Выполняет заданное действие при Dispose (один раз).
    /// </summary>
    public sealed class Disposer : IDisposable
    {
        private Action action;

        public Disposer(Action action)
        {
            this.action = action;
        }

        public void Dispose()
        {
            var a = action;
            action = null;
            a?.Invoke();
        }
    }
}
