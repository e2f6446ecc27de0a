/*
 * Value provider that calls its function on every read, so each read sees the current result. A
 * Func converts implicitly into one.
 */
using System;

namespace Mirivex.UICommon
{
  public class FuncValueProvider<T> : IValueProvider<T>
  {
    private readonly Func<T> innerFunc;
    public T Value => innerFunc();

    public FuncValueProvider(Func<T> func)
    {
      innerFunc = func;
    }

    public static implicit operator FuncValueProvider<T>(Func<T> func)
    {
      return new FuncValueProvider<T>(func);
    }
  }
}
