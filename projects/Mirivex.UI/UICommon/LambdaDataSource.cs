/*
 * Data source backed by delegates: each read calls the getter, and a write calls the optional
 * Setter and then raises ValueSet. ValueChanged fires only on an explicit FireValueChanged call,
 * which passes a freshly read value.
 */
using System;

namespace Mirivex.UICommon
{
  public class LambdaDataSource<T> : IDataSource<T>
  {
    private Func<T> getter;

    public Action<T> Setter { get; set; }

    public LambdaDataSource(Func<T> getter):this(getter, null)
    {
    }

    public LambdaDataSource(Func<T> getter, Action<T> setter)
    {
      this.getter = getter;
      this.Setter = setter;
    }

    public T Value
    {
      get
      {
        return getter();
      }
      set
      {
        // With no Setter the write is dropped, but ValueSet is still raised.
        Setter?.Invoke(value);
        FireValueSet();
      }
    }

    public event ValueActionHandler<T> ValueChanged;
    public event EventHandler ValueSet;
    public bool IsValid => true;

    public void FireValueChanged()
    {
      ValueChanged?.Invoke(this, Value);
    }

    public void FireValueSet()
    {
      ValueSet?.Invoke(this, EventArgs.Empty);
    }

    public void ResetToDefault()
    {

    }

    public void ShowUserValidationResult()
    {

    }
  }


}
