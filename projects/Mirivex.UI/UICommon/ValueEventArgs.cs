/*
 * Event arguments carrying a ValueState. A bare value converts implicitly and becomes a valid
 * state through ValueState's own conversion.
 */
using System;

namespace Mirivex.UICommon
{
  public partial class ValueEventArgs<T> : EventArgs
  {
    public ValueState<T> ValueState { get; private set; }

    public ValueEventArgs(ValueState<T> valueState)
    {
      this.ValueState = valueState;
    }

    public static implicit operator ValueEventArgs<T>(T value)
    {
      return new ValueEventArgs<T>(value);
    }
  }
}
