/*
 * Edit delegate and disposable editor: each takes a value in, returns the edited value out, and
 * returns a bool.
 */
using System;

namespace Mirivex.Controls
{
    public delegate bool Edit<T>(T @in, out T @out);

    public interface IEditor<T> : IDisposable
    {
		bool Edit(T @in, out T @out);
    }
}
