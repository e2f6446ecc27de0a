/*
 * Keeps a stack of nested contexts where each BeginScope pushes a scope object and disposing that
 * scope pops it. Scopes must end in reverse order of creation: disposing one that is not on top
 * throws and leaves it open. When DisposeContext is true, a context implementing IDisposable is
 * disposed along with its scope.
 */
using System;
using System.Collections.Generic;

namespace Mirivex.Clr
{
    public class ScopeStack<T>
    {
        public ScopeStack(bool disposeContext)
        {
            DisposeContext = disposeContext;
        }

        public ScopeStack()
            : this(false)
        {
        }

        public bool DisposeContext { get; }

        public IScope<T> CurrentScope => _stack.Peek();

        public T CurrentContext => CurrentScope.Context;

        public IScope<T> BeginScope(T context)
        {
            var scope = new Scope(context, this);
            _stack.Push(scope);
            return scope;
        }

        public void EndScope()
        {
            if (CurrentScope == null)
                throw new InvalidOperationException("No scope");

            // Ends the innermost scope through its Dispose, which pops it from the stack.
            CurrentScope.Dispose();
        }

        private void EndScope(IScope<T> scope)
        {
            if (!ReferenceEquals(scope, CurrentScope))
                throw new InvalidOperationException("Dispose last scope(s) first");

            _stack.Pop();
        }

        private class Scope : IScope<T>, IDisposable
        {
            public Scope(T context, ScopeStack<T> stack)
            {
                _stack = stack;
                _context = context;
            }

            public bool Disposed { get; private set; }

            public T Context
            {
                get
                {
                    // Reading the context of an ended scope throws ObjectDisposedException.
                    EnsureNotDisposed();
                    return _context;
                }
            }

            private void EnsureNotDisposed()
            {
                if (Disposed)
                    throw new ObjectDisposedException(null);
            }

            public void Dispose()
            {
                if (Disposed)
                    return;

                // Popping comes before marking Disposed, so an out-of-order call that throws here
                // can be retried later.
                _stack.EndScope(this);
                Disposed = true;

                if (_stack.DisposeContext)
                    (_context as IDisposable)?.Dispose();
            }

            private readonly ScopeStack<T> _stack;
            private readonly T _context;
        }

        private readonly Stack<Scope> _stack = new Stack<Scope>();
    }
}
