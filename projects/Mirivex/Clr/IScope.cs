using System;

namespace Mirivex.Clr
{
    /// <summary>
    /// One open scope of a <see cref="ScopeStack{T}"/>; disposing it ends the scope.
    /// </summary>
    public interface IScope<T> : IDisposable
    {
        T Context { get; }
    }
}
