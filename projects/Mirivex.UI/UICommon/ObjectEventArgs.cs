/*
 * Event arguments carrying one value, plus cancellable variants. A bare value converts implicitly
 * into either single-value form.
 */
using System;

namespace Mirivex.UICommon
{
  public partial class ObjectEventArgs<T> : EventArgs
  {
    public T Value { get; private set; }

    public ObjectEventArgs(T value)
    {
      Value = value;
    }

    public static implicit operator ObjectEventArgs<T>(T value)
    {
      return new ObjectEventArgs<T>(value);
    }
  }

  public class CancelObjectEventArgs<T> : EventArgs
  {
    public T Value { get; private set; }

    public bool Cancel { get; set; }

    public CancelObjectEventArgs(T value)
    {
      Value = value;
      Cancel = false;
    }

    public static implicit operator CancelObjectEventArgs<T>(T value)
    {
      return new CancelObjectEventArgs<T>(value);
    }
  }

  public class CancelObjectListEventArgs<T> : EventArgs
  {
    public System.Collections.Generic.IList<T> Value { get; private set; }

    public System.Collections.Generic.IList<bool> Cancel { get; private set; }

    public CancelObjectListEventArgs(System.Collections.Generic.IList<T> valueList)
    {
      Value = valueList;
      // Cancel is a fixed-size array with one false flag per value, so handlers can set flags but
      // cannot add or remove entries. For example, three values give three false flags.
      Cancel = new bool[valueList.Count];
    }
  }
}
