/*
 * Adapts an IObservableValueSource to IDataSource by forwarding reads, writes and both events, and
 * resets to a default fixed at construction. It adds no validation: IsValid is always true and
 * ShowUserValidationResult does nothing.
 */
using System;
using Mirivex.UICommon;

namespace Mirivex.Controls.ControlWrappers
{
  public class ObservableValueSource2DataSourceAdapter<T> : IDataSource<T>
  {
    private readonly IObservableValueSource<T> _nestedSource;
    private readonly T _defaultValue;

    public event EventHandler ValueSet;

    public void FireValueChanged()
    {
      _nestedSource?.FireValueChanged();
    }

    public ObservableValueSource2DataSourceAdapter(IObservableValueSource<T> nestedSource, T defaultValue)
    {
      _nestedSource = nestedSource;
      _defaultValue = defaultValue;
      // ValueChanged is re-raised with the adapter as sender, while ValueSet passes the nested
      // source's sender through unchanged.
      _nestedSource.ValueChanged += (sender, args) => { ValueChanged(this, args); };
      _nestedSource.ValueSet += (s, e) => { ValueSet?.Invoke(s, e); };
    }

    T IValueProvider<T>.Value
    {
      get => _nestedSource.Value;
    }

    public event ValueActionHandler<T> ValueChanged = (a, b) => { };

    T IObservableValueSource<T>.Value
    {
      get => _nestedSource.Value;
      set { _nestedSource.Value = value; }
    }

    /// <summary>
    /// Writes the stored default through the nested source, so that source's own events decide what
    /// is raised.
    /// </summary>
    public void ResetToDefault()
    {
      _nestedSource.Value = _defaultValue;
    }

    public void ShowUserValidationResult()
    {
    }

    public bool IsValid => true;
  }
}
