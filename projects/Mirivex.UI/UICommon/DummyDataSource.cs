/*
 * In-memory data source that holds a current value and a default. Setting Value stores it and
 * raises ValueSet with that value. ValueChanged fires only through an explicit FireValueChanged
 * call.
 */
using System;

namespace Mirivex.UICommon
{
  public class DummyDataSource<T> : IActivableDataSource<T>
  {
    private T _value;
    public event ValueActionHandler<T> ValueChanged;
    public event ValueActionHandler<bool> ActivatorValueChanged;
    public event EventHandler ValueSet;
    private readonly T _defaultValue;

    public DummyDataSource(T defaultValue)
    {
      _defaultValue = defaultValue;
      _value = defaultValue;
    }

    public DummyDataSource() : this(default(T))
    {
    }

    public void FireValueChanged()
    {
      ValueChanged?.Invoke(this, Value);
    }

    public T Value
    {
      get
      {
        return _value;
      }
      set
      {
        _value = value;
        ValueSet?.Invoke(this, new ValueEventArgs<T>(value));
      }
    }

    public void ResetToDefault()
    {
      // This goes through the Value setter, so resetting also raises ValueSet.
      Value = _defaultValue;
    }

    public void ShowUserValidationResult()
    {

    }

    public bool IsValid => true;
  }
}
